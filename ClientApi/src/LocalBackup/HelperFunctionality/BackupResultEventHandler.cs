namespace ClientApi.LocalBackup.HelperFunctionality
{
	/// <summary>
	/// Represents the method that will handle finish event.
	/// </summary>
	public delegate void BackupResultEventHandler(object source, BackupResultEventArgs args);
}
