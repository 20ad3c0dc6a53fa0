namespace SOSLibrary.TaskSheduler
{
	/// <summary>
	/// The Windows account a scheduled task runs as while the user is logged off.
	/// </summary>
	public class WindowsCredentials
	{
		private string _userName;
		private string _password;

		public WindowsCredentials(string userName, string password)
		{
			_userName = userName;
			_password = password;
		}

		public string UserName
		{
			get { return _userName; }
		}

		public string Password
		{
			get { return _password; }
		}
	}
}
