namespace ClientApi.LocalBackup.HelperFunctionality
{
	/// <summary>
	/// Represents the method that will handle BackupProgress event.
	/// </summary>
	public delegate void FailedBackupProgressEventHandler(object source, FailedBackupProgressEventArgs args);
}
