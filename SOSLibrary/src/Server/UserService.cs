using BackupServer;

namespace SOSLibrary.WSUserServices
{
	/// <summary>
	/// The server's answer to an account creation, numbered as the server's codes
	/// (WiseApi/src/WiseApi/WSCreateAccount/ReturnCode.cs) with Ok for Success; AccountExists is
	/// UserNameAlreadyTaken under the caller's name.
	/// </summary>
	public enum ReturnCode
	{
		Ok = 0,
		InvalidInputParameters = 2,
		AccountExists = 14,
		UserNameAlreadyTaken = 14,
		GeneralError = 15,
		AccountExpired = 85
	}

	/// <summary>
	/// Creates accounts on the server.
	/// </summary>
	public class UserService
	{
		public UserService()
		{
		}

		public ReturnCode CreateAccount(string firstName, string userName, string password, string email)
		{
			switch (ServerClient.Open().CreateAccount(firstName, userName, password, email))
			{
				case CreateAccountResult.Created:
					return ReturnCode.Ok;
				case CreateAccountResult.LoginTaken:
					return ReturnCode.AccountExists;
				default:
					return ReturnCode.InvalidInputParameters;
			}
		}
	}
}
