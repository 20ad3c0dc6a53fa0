using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace ClientApi.Online
{
	/// <summary>
	/// This interface defines all the methods of Online Recovery API.
	/// </summary>
	[Guid("7EBC83A5-14B4-4fee-B639-8C807CEAC075")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IOnlineRecoveryApi
	{
		/// <summary>
		/// Authenticate user with username and password for the current session.
		/// </summary>
		/// <param name="username">User name.</param>
		/// <param name="password">User password.</param>
		[Description("Authenticates user")]
		[Category("Appearance")]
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
		/// Starts refreshing recovery data from server.
		/// </summary>
		[Category("Appearance")]
		[Description("Starts refreshing recovery data from server")]
		ResultCode RefreshRecoveryCache();

		/// <summary>
		/// Cancels refreshing recovery data from server.
		/// </summary>
		[Category("Appearance")]
		[Description("Cancels the process of refreshing recovery data from server")]
		ResultCode CancelRefreshRecoveryCache();

		/// <summary>
		/// Gets systems for which user has performed backups.
		/// </summary>
		/// <param name="systemsList">Systems list.</param>
		[Category("Appearance")]
		[Description("Gets systems for which user has performed backups")]
		ResultCode GetSystems(out string[] systemsList);

		/// <summary>
		/// Gets the list of items stored for the given system.
		/// </summary>
		/// <param name="systemName">System name.</param>
		/// <param name="useFilter">Specifies whether the filter properties are applied.</param>
		/// <param name="recoveryItemList">Recovery items.</param>
		/// <param name="properties">Filter properties.</param>
		[Description("Gets the list of items, stored at given user system")]
		[Category("Appearance")]
		ResultCode GetRecoveryItemsForSystem(string systemName, bool useFilter, out string[] recoveryItemList, OnlineRecoveryProperties properties);

		/// <summary>
		/// Gets version information of the given file.
		/// </summary>
		/// <param name="filePath">File path.</param>
		/// <param name="systemName">System name.</param>
		/// <param name="fileVersions">File versions.</param>
		[Category("Appearance")]
		[Description("Gets given file version information")]
		ResultCode GetFileVersionInfo(string filePath, string systemName, out FileVersion[] fileVersions);

		/// <summary>
		/// Starts recovery of the given items.
		/// </summary>
		/// <param name="filesList">Files to recover.</param>
		/// <param name="foldersList">Folders to recover.</param>
		/// <param name="recoveryPath">Recovery path.</param>
		/// <param name="includeOriginalPath">Specifies whether original path is included.</param>
		[Category("Appearance")]
		[Description("Starts recovery process for given items")]
		ResultCode RecoverFilesOrFolders(RecoveryFileInfo[] filesList, string[] foldersList, string recoveryPath, bool includeOriginalPath);
	}
}
