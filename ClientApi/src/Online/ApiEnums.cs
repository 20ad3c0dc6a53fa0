/*
 * Declares status, error, step, item-type and result enumerations for online sessions, backups and
 * recovery; in each, the first member is zero, which is the default value.
 */
namespace ClientApi.Online
{
	public enum SessionStatus
	{
		PAUSED = 0,
		RUNNING,
		CANCELLING,
		CANCELLED,
		ERROR,
		FINISHED,
		EXIT
	}

	public enum OnlineBackupStatus
	{
		/// <summary>
		/// Explicit numbers keep each value fixed if members are reordered.
		/// </summary>
		PreparingBackup = 0,
		RunningBackup = 1,
		BackupFinished = 2,
		BackupIsNotRunning = 3
	}

	public enum RecoveryErrorType
	{
		General = 0,
		Unknown,
		WS,
		Download,
		Decrypt,
		Uncompress,
		Merging,
		ClearFolder,
		ReplaceFile
	}

	public enum RecoveryProgressStep
	{
		WorkWS = 0,
		DownloadItem,
		DecryptItem,
		UncompressItem,
		MergingBaseIncrementItem,
		ReplaceItem
	}

	public enum RecoveryItemType
	{
		Unknown = 0,
		BaseLine,
		Increment,
		OneFile
	}

	public enum RecoverResult
	{
		Successfully,
		Aborted,
		FatalError
	}
}
