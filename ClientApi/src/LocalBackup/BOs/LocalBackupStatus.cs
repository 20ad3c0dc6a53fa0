/*
 * Lists the states of a local backup run, as reported in a backup status property's Status.
 */
using System;
using System.Runtime.InteropServices;

namespace ClientApi.LocalBackup.BOs
{
	/// <summary>
	/// Backup states
	/// </summary>
	[Guid("03596CA3-17F1-41bf-970E-CBB6EC12A53F")]
	public enum LocalBackupStatus
	{ 
		BackupNotStarted = 0,
		BackupStarted = 1,
		ProgressStarted = 2,
		BackupFailed = 3,
		BackupCanceled = 4, 
		BackupFinished = 5
	} 
}
