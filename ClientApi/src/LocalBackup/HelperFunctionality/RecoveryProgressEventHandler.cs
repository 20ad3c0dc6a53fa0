namespace ClientApi.LocalBackup.HelperFunctionality
{
	/// <summary>
	/// Represents the method that will handle RecoveryProgress event.
	/// </summary>
	public delegate void RecoveryProgressEventHandler(object source, RecoveryProgressEventArgs args);
}
