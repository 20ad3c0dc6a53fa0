using System;
using System.Windows.Forms;
using BackupServer;
using LanriVo;
using SOSLibrary.SosClasses;

namespace SOSLibrary.AuthenticationUser
{
	/// <summary>
	/// The answer of AuthManager.Authentication. Callers of several versions name one answer
	/// differently; those names share a value. Authentication gives OK for a login and password
	/// that the server accepts, whatever the account's status (AuthManager.AccountStatus tells
	/// that), Fail when it refuses them, ServerNotAvailable when the server cannot be reached and
	/// Error for any other failure.
	/// </summary>
	public enum LoginResult
	{
		OK = 0,
		SUCCESS = 0,
		Successfull = 0,
		Fail = 1,
		WrongUserORPwd = 1,
		ServerNotAvailable = 2,
		NoInternetConnection = 2,
		Error = 3,
		UnkownError = 3,
		ServerError = 4,
		UserPasswordInvalid = 5,
		LoginFailedNoAccess = 6,
		LoginFailedExpired = 7
	}

	/// <summary>
	/// The status of an account on the server.
	/// </summary>
	public enum UserAccountStatus
	{
		Active,
		Expired,
		Locked,
		Canceled,
		Inactive
	}

	/// <summary>
	/// Signs a login in on the server.
	/// </summary>
	public sealed class AuthManager
	{
		private static UserAccountStatus _accountStatus = UserAccountStatus.Inactive;

		private AuthManager()
		{
		}

		/// <summary>
		/// The status of the account of the last Authentication that the server accepted.
		/// </summary>
		public static UserAccountStatus AccountStatus
		{
			get { return _accountStatus; }
		}

		/// <summary>
		/// Checks the login and password on the server; info, when given, shows what is being done.
		/// </summary>
		public static LoginResult Authentication(string login, string password, Label info)
		{
			if (info != null)
			{
				info.Text = "Checking the login on the server...";
				info.Update();
			}
			ServerStore store;
			try
			{
				store = ServerClient.Open();
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "Authentication({0}): the server cannot be reached", login);
				return LoginResult.ServerNotAvailable;
			}
			try
			{
				AccountRecord record = store.SignIn(login, password);
				if (record == null)
					return LoginResult.Fail;
				_accountStatus = Account.StatusOf(record);
				// A first sign-in on this client has no record yet: it gets one, so the id is kept.
				DBManager.ExecuteNonQuery("INSERT OR IGNORE INTO tbl_account (tUserName) VALUES (?)", login);
				DBManager.ExecuteNonQuery("UPDATE tbl_account SET id_account = ? WHERE tUserName = ?", record.Id, login);
				return LoginResult.OK;
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "Authentication({0})", login);
				return LoginResult.Error;
			}
		}
	}
}
