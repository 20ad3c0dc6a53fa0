using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using ClientApi.LocalBackup.TOs;

namespace ClientApi.LocalBackup
{
	/// <summary>
	/// This interface defines all the methods of LocalRecovery API.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("5B7F89CB-69A8-4a50-8B29-A8F6F32D89C8")]
	public interface ILocalRecoveryApi
	{
		/// <summary>
		/// Authenticate user with username and password for the current session.
		/// This method needs to be called before executing other methods
		/// as well in the following cases:
		/// 1. If session expired without user activity for 20 minutes.
		/// 
		/// Additional ResultCode enum values for this method:
		///
		/// ResultCode value = WrongLoginOrPassword;    //1021L
		/// ResultCode value = AccountDisabled;         //1019L
		/// ResultCode value = AccountExpired;          //1020L
		/// ResultCode value = NoInternetConnection;    //1022L
		/// ResultCode value = LoginPatch               //1023L
		/// ResultCode value = LoginPatchMust           //1024L
		/// ResultCode value = LoginServerError         //1025L
		/// </summary>
		/// <param name="username">User name.</param>
		/// <param name="password">User password.</param>
		[Category("Appearance")]
		[Description("Authenticates user")]
		ResultCode Login(string username, string password);
		
		/// <summary>
		/// Ends current session with server (log out).
		/// </summary>
		[Description("Performs user logout")]
		[Category("Appearance")]
		ResultCode Logout();
		
		/// <summary>
		/// Sets proxy settings for current session.
		/// </summary>
		/// <param name="enableProxy">Specifies if proxy should be used.</param>
		/// <param name="address">Proxy address.</param>
		/// <param name="port">Proxy portt.</param>
		/// <param name="username">Username for proxy authentication.</param>
		/// <param name="password">Password for proxy authentication.</param>
		[Category("Appearance")]
		[Description("Sets up proxy settings")]
		ResultCode SetProxySettings(bool enableProxy, string address, int port, string username, string password);

		/// <summary>
		/// Gets proxy settings of current session.
		/// </summary>
		/// <param name="enableProxy">Specifies if proxy should be used.</param>
		/// <param name="address">Proxy address.</param>
		/// <param name="port">Proxy portt.</param>
		/// <param name="username">Username for proxy authentication.</param>
		/// <param name="password">Password for proxy authentication.</param>
		[Description("Gets proxy settings")]
		[Category("Appearance")]
		ResultCode GetProxySettings(out bool enableProxy, out string address, out int port, out string username, out string password);

		/// <summary>
		/// Runs recovery.
		/// </summary>
		/// <param name="backupFileName">Backup set file name.</param>
		/// <param name="filesToRecover">Files to recover.</param>
		/// <param name="directoriesToRecover">Directories to recover.</param>
		[Category("Appearance")]
		[Description("Runs backup")]
		ResultCode RunRecovery(string backupFileName, string[] filesToRecover, string[] directoriesToRecover);

		
		/// <summary>
		/// Runs extended recovery
		/// </summary>
		/// <param name="backupFileName">Backup set file name.</param>
		/// <param name="filesToRecover">Files to recover.</param>
		/// <param name="directoriesToRecover">Directories to recover.</param>
		/// <param name="recoveryProperties">Recovery properties.</param>
		[Description("Runs extended recovery")]
		[Category("Appearance")]
		ResultCode RunExtendedRecovery(string backupFileName, string[] filesToRecover, 
			string[] directoriesToRecover, LocalRecoveryProperty recoveryProperties);


		/// <summary>
		/// Cancels recovery that has been run for given backup set.
		/// Method is asynchronous and can be canceled.
		/// </summary>
		/// <param name="backupFileName">Backup set file name.</param>
		[Category("Appearance")]
		[Description("Cancels running recovery")]
		ResultCode CancelRecovery(string backupFileName);

		
		/// <summary>
		/// Gets recovery status
		/// </summary>
		/// <param name="backupFileName">Backup set file name.</param>
		/// <param name="statusProperties">Recovery status properties.</param>
		[Category("Appearance")]
		[Description("Returns recovery status")]
		ResultCode GetRecoveryStatus(string backupFileName, out LocalRecoveryStatusProperty statusProperties);
	}
}
