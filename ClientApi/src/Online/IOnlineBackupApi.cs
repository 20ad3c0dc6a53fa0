using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace ClientApi.Online
{
	/// <summary>
	/// This interface defines all the methods of Online Backup API.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("19045ECD-9A93-42b4-A000-B6077E054D60")]
	public interface IOnlineBackupApi
	{
		/// <summary>
		/// Authenticate user with username and password for the current session.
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
		/// <param name="port">Proxy port.</param>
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
		/// <param name="port">Proxy port.</param>
		/// <param name="username">Username for proxy authentication.</param>
		/// <param name="password">Password for proxy authentication.</param>
		[Description("Gets proxy settings")]
		[Category("Appearance")]
		ResultCode GetProxySettings(out bool enableProxy, out string address, out int port, out string username, out string password);

		/// <summary>
		/// Adds files or folders for protection.
		/// </summary>
		/// <param name="filesList">Files to protect.</param>
		/// <param name="folderList">Folders to protect.</param>
		/// <param name="errorFiles">Files that could not be protected.</param>
		/// <param name="errorFolders">Folders that could not be protected.</param>
		[Category("Appearance")]
		[Description("Adds files or folders for protection")]
		ResultCode ProtectFilesOrFolders(string[] filesList, string[] folderList, out string[] errorFiles, out string[] errorFolders);

		/// <summary>
		/// Adds files or folders for Live protection.
		/// </summary>
		/// <param name="filesList">Files to protect.</param>
		/// <param name="folderList">Folders to protect.</param>
		/// <param name="errorFiles">Files that could not be protected.</param>
		/// <param name="errorFolders">Folders that could not be protected.</param>
		[Description("Adds foles or folders for Live protection")]
		[Category("Appearance")]
		ResultCode LiveProtectFilesOrFolders(string[] filesList, string[] folderList, out string[] errorFiles, out string[] errorFolders);

		/// <summary>
		/// Removes protection from files or folders.
		/// </summary>
		/// <param name="filesList">Files to unprotect.</param>
		/// <param name="folderList">Folders to unprotect.</param>
		[Description("Removes protection from files or folders")]
		[Category("Appearance")]
		ResultCode UnProtectFilesOrFolders(string[] filesList, string[] folderList);

		/// <summary>
		/// Removes Live protection from files or folders.
		/// </summary>
		/// <param name="filesList">Files to unprotect.</param>
		/// <param name="folderList">Folders to unprotect.</param>
		[Description("Removes Live protection from files or folders")]
		[Category("Appearance")]
		ResultCode UnLiveProtectFilesOrFolders(string[] filesList, string[] folderList);

		/// <summary>
		/// Gets list of protected files and folders.
		/// </summary>
		/// <param name="filesList">Protected files.</param>
		/// <param name="folderList">Protected folders.</param>
		[Description("Gets list of protected files and folders")]
		[Category("Appearance")]
		ResultCode GetProtectedFilesOrFolders(out string[] filesList, out string[] folderList);

		/// <summary>
		/// Gets list of Live protected files and folders.
		/// </summary>
		/// <param name="filesList">Live protected files.</param>
		/// <param name="folderList">Live protected folders.</param>
		[Description("Gets list of Live protected files and folders")]
		[Category("Appearance")]
		ResultCode GetLiveProtectedFilesOrFolders(out string[] filesList, out string[] folderList);

		/// <summary>
		/// Returns the last time when online backup was performed.
		/// </summary>
		/// <param name="lastOnlineBackupTime">Last online backup time.</param>
		[Description("Returns the last DateTime stamp when online backup was performed")]
		[Category("Appearance")]
		ResultCode GetLastOnlineBackupTime(out DateTime lastOnlineBackupTime);

		/// <summary>
		/// Runs online backup.
		/// </summary>
		[Description("Runs online backup procedure")]
		[Category("Appearance")]
		ResultCode RunOnlineBackup();

		/// <summary>
		/// Gets current online backup status.
		/// </summary>
		/// <param name="status">Online backup status.</param>
		[Category("Appearance")]
		[Description("Gets current online backup status")]
		ResultCode GetOnlineBackupStatus(out OnlineBackupStatus status);

		/// <summary>
		/// Sets properties for online backup.
		/// </summary>
		/// <param name="properties">Online backup properties.</param>
		[Description("Sets properties for online backup")]
		[Category("Appearance")]
		ResultCode SetOnlineBackupProperties(OnlineBackupProperties properties);

		/// <summary>
		/// Gets properties for online backup.
		/// </summary>
		/// <param name="properties">Online backup properties.</param>
		[Category("Appearance")]
		[Description("Gets properties for online backup")]
		ResultCode GetOnlineBackupProperties(out OnlineBackupProperties properties);
	}
}
