using System;
using System.IO;

namespace SOSLibrary.TaskSheduler
{
	public class LocalBackupService
	{
		private LocalBackupService()
		{
		}

		/// <summary>
		/// True while another holder (a running backup) keeps the backup set's file open, so that
		/// it cannot be opened for sole use; a missing file is not busy.
		/// </summary>
		public static bool IsFileBusy(string path)
		{
			if (!File.Exists(path))
				return false;
			try
			{
				using (File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
				{
				}
				return false;
			}
			catch (IOException)
			{
				return true;
			}
		}
	}
}
