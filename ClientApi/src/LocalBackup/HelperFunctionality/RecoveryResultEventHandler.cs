namespace ClientApi.LocalBackup.HelperFunctionality
{
	/// <summary>
	/// Represents the method that will handle finish event.
	/// </summary>
	public delegate void RecoveryResultEventHandler(object source, RecoveryResultEventArgs args);
}
