/*
 * Plain data carriers, one per SOSFileWatcher event, whose public path fields the watcher fills
 * before raising that event.
 */
using System;

namespace EvriTro
{
	public class FileCreatedEventArgs
	{
		public String fileName;
	}

	public class FileModifiedEventArgs
	{
		public String fileName;
	}

	public class FileRenamedEventArgs
	{
		public String oldName;
		public String newName;
	}

	public class FileRemovedEventArgs
	{
		public String fileName;
	}

	public class FolderCreatedEventArgs
	{
		public String folderName;
	}

	public class FolderMovedEventArgs
	{
		public String oldName;
		public String newName;
	}

	public class FolderDeletedEventArgs
	{
		public String folderName;
	}

	public class FolderChangedEventArgs
	{
		public String folderName;
	}
}
