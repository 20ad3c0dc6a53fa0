namespace SOSLibrary.SosClasses
{
	/// <summary>
	/// A login and its stored password, as an item of the login combo.
	/// </summary>
	public class SmallAccount
	{
		private string _login;
		private string _password;

		public SmallAccount(string login, string password)
		{
			_login = login;
			_password = password;
		}

		public string Login
		{
			get { return _login; }
		}

		public string Password
		{
			get { return _password; }
		}

		public override string ToString()
		{
			return _login;
		}
	}
}
