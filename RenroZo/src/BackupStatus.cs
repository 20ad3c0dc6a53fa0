/*
 * Two-state flag for whether a backup is running; running is zero.
 */
namespace RenroZo
{
	public enum BackupStatus
	{
		BackupIsRunning = 0,
		BackupNotRunning
	}
}
