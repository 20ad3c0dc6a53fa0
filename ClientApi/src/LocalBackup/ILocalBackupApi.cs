using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using ClientApi.LocalBackup.BOs;
using ClientApi.LocalBackup.TOs;

namespace ClientApi.LocalBackup
{
	/// <summary>
	/// This interface defines all the methods of LocalBackup API.
	/// </summary>
	[Guid("50A2D1C2-B44C-4a1b-AF45-48DD5A508A10")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ILocalBackupApi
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
		[Category("Appearance")]
		[Description("Performs user logout")]
		ResultCode Logout();
		


		/// <summary>
		/// Sets proxy settings for current session.
		/// </summary>
		/// <param name="enableProxy">Specifies if proxy should be used.</param>
		/// <param name="address">Proxy address.</param>
		/// <param name="port">Proxy portt.</param>
		/// <param name="username">Username for proxy authentication.</param>
		/// <param name="password">Password for proxy authentication.</param>
		[Description("Sets up proxy settings")]
		[Category("Appearance")]
		ResultCode SetProxySettings(bool enableProxy, string address, int port, string username, string password);

		/// <summary>
		/// Gets proxy settings of current session.
		/// </summary>
		/// <param name="enableProxy">Specifies if proxy should be used.</param>
		/// <param name="address">Proxy address.</param>
		/// <param name="port">Proxy portt.</param>
		/// <param name="username">Username for proxy authentication.</param>
		/// <param name="password">Password for proxy authentication.</param>
		[Category("Appearance")]
		[Description("Gets proxy settings")]
		ResultCode GetProxySettings(out bool enableProxy, out string address, out int port, out string username, out string password);

		/// <summary>
		/// Creates new backup set.
		/// If backup set with same name exists, it is being overwritten.
		/// </summary>	
		/// <param name="backupFileName">Name to be assigned to backup set file.</param>
		/// <param name="type">Type of the backup.</param>
		/// <param name="filesToProtect">Files to include in backup.</param>
		/// <param name="directoriesToProtect">Directories to include in backup.</param>
		[Category("Appearance")]
		[Description("Creates backup set")]
		ResultCode CreateBackupSet(string backupFileName, LocalBackupType type, 
			string[] filesToProtect, string[] directoriesToProtect);

		/// <summary>
		/// Creates new backup set with all "advanced" settings applied.
		/// </summary>	
		/// <param name="backupSetFileName">Name to be assigned to backup set file.</param>
		/// <param name="type">Type of the backup.</param>
		/// <param name="filesToProtect">Files to include in backup.</param>
		/// <param name="directoriesToProtect">Directories to include in backup.</param>
		/// <param name="property">Backup set extended properties (see LocalBackupProperty class).</param>
		[Category("Appearance")]
		[Description("Creates backup set with extended settings")]
		ResultCode CreateExtendedBackupWithAllSettings(string backupSetFileName, LocalBackupType type, 
			string[] filesToProtect, string[] directoriesToProtect, LocalBackupProperty property);

		/// <summary>
		/// Retrieve backup set parameters.
		/// Returns all parameters that were supplied during backup set creation or within last backup set editing.
		/// </summary>
		/// <param name="backupSetFileName">Backup set file name.</param>
		/// <param name="type">Backup type.</param>
		/// <param name="filesToProtect">Files to include in backup.</param>
		/// <param name="directoriesToProtect">Directories to include in backup.</param>
		/// <param name="property">Backup set extended properties (see LocalBackupProperty class).</param>
		[Category("Appearance")]
		[Description("Returns backup set properties")]
		ResultCode GetBackupSetProperties(string backupSetFileName, out LocalBackupType type, 
			out string[] filesToProtect, out string[] directoriesToProtect, out LocalBackupProperty property);
		


		/// <summary>
		/// Runs backup.
		/// </summary>
		/// <param name="backupSetFileName">Backup set file name.</param>
		[Category("Appearance")]
		[Description("Runs backup")]
		ResultCode RunBackup(string backupSetFileName);

		/// <summary>
		/// Changes backup set parameters.
		/// If backup has been performed using backupSetFileName,
		/// new backup set file is created because 
		/// you cannot change backup set for which existing backup files.
		/// </summary>
		/// <param name="backupSetFileName">Backup set file name.</param>
		/// <param name="type">Backup type.</param>
		/// <param name="filesToProtect">Files to include in backup.</param>
		/// <param name="directoriesToProtect">Directories to include in backup.</param>
		/// <param name="property">Backup set extended properties (see LocalBackupProperty class).</param>
		/// <param name="newBackupSetFileName">New backup set file name.</param>
		[Description("Changes backup set properties. If backup is already done using the backup set, new backup set file is created")]
		[Category("Appearance")]
		ResultCode EditBackupSet(string backupSetFileName, LocalBackupType type, 
			string[] filesToProtect, string[] directoriesToProtect, LocalBackupProperty property, 
			out string newBackupSetFileName);

		/// <summary>
		/// Cancels backup that has been run for given backup set.
		/// Method is asynchronous and can be canceled.
		/// </summary>
		/// <param name="backupFileName">Backup set file name.</param>
		[Description("Cancels running backup")]
		[Category("Appearance")]
		ResultCode CancelBackup(string backupFileName);

		/// <summary>
		/// It is safe to call this method irrespectively of current operation that is running.
		/// </summary>
		/// <param name="backupFileName">Backup set file name.</param>
		/// <param name="statusProperties">Backup status information (see LocalBackupStatusProperty class.</param>
		[Description("Returns backup status")]
		[Category("Appearance")]
		ResultCode GetBackupStatus(string backupFileName,
			out LocalBackupStatusProperty statusProperties);
	}
}
