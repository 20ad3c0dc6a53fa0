using System;
using System.Runtime.InteropServices;

using ClientApi.LocalBackup.BOs;

namespace ClientApi.LocalBackup.TOs
{
	/// <summary>
	/// This interface defines all the methods and properties of LocalBackupProperty.
	/// </summary>
	[Guid("BA13F592-3365-406f-A5B2-ABF82AF49225")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ILocalBackupProperty
	{		
     	/// <summary>
		/// Backup compression level.
		/// </summary>
		LocalCompressionLevel CompressionLevel
		{ get; set; }

		/// <summary>
		/// Backup thread priority.
		/// </summary>
		LocalThreadPriority ThreadPriority
		{ get; set; }

		/// <summary>
		/// Backup splitting size.
		/// </summary>
		ulong SplittingSize
		{ get; set; }

		/// <summary>
		/// Password used for backup.
		/// </summary>
		string Password
		{ get; set; }

		/// <summary>
		/// Specifies whether to exclude hidden files and folders in case where folder is included in backup.
		/// </summary>
		bool ExcludeHiddenFilesAndFolders
		{ get; set; }

		/// <summary>
		/// Specifies whether to exclude system files and folders in case where folder is included in backup.
		/// </summary>
		bool ExcludeSystemFilesAndFolders
		{ get; set; }

		/// <summary>
		/// Specifies whether to exclude files by custom filter criteria.
		/// </summary>
		bool ExludeByCustomFilterCriteria
		{ get; set; }

		/// <summary>
		/// These are custom criterias that can be specified to exclude files from backup.
		/// </summary>
		string[] CustomFilterCriteria
		{ get; set; }
		
	}
}
