// Stand-in for the COM library LocalBackupLib (helper and wizard enums of the local backup engine),
// which is not part of the project.
using System.IO;
using System.Runtime.InteropServices;
using LocalBackupAPILib;

namespace LocalBackupLib
{
	public class LocalBackupHelperClass
	{
		/// <summary>
		/// Deletes a backup set file with all its archives. A set that cannot be read or deleted
		/// gives a COMException, as the engine did.
		/// </summary>
		public void RemoveBackupSets(string backupSetFile)
		{
			ErrorCode e;
			BackupSetFile set = BackupSetFile.Load(backupSetFile, out e);
			if (set == null)
				throw new COMException("Cannot open the backup set " + backupSetFile + ": " + e);
			try
			{
				set.DeleteParts(1);
				File.Delete(set.FileName);
			}
			catch (IOException ex)
			{
				throw new COMException(ex.Message);
			}
			catch (System.UnauthorizedAccessException ex)
			{
				throw new COMException(ex.Message);
			}
		}
	}

	/// <summary>The wizard control's pages (AxLocalBackupLib.AxAxLocalBackup).</summary>
	public enum _WizardPageEnum
	{
		lbpNothing,
		LocalBackupModePage,
		LocalBackupPreviousPage,
		LocalBackupSchedulerPage,
		LocalBackupFilesetPage,
		LocalBackupFileExcludePage,
		LocalBackupLocationPage,
		LocalBackupSettingsPage,
		LocalBackupShedulePage,
		LocalBackupProgressPage,
		LocalRestoreLocationPage,
		LocalRestoreModePage,
		LocalRestoreFilesetPage,
		LocalRestoreDestPage,
		LocalRestoreOptionsPage,
		LocalRestoreProgressPage
	}

	/// <summary>The wizard control's choices that the container describes in its side text.</summary>
	public enum _WizardControlEnum
	{
		None,
		wizControlSchedules,
		wizControlSelectExisting,
		wizControlCreateIncremental,
		wizControlFullBackup,
		wizControlIncrementalBackup
	}
}
