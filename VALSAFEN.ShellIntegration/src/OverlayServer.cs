/*
 * COM-visible server that answers shell overlay queries with lists of protected paths for the
 * current login. Each query first calls CanProcess. CanProcess reloads the session file and the
 * configuration, then sets the shared static login. If no user counts as logged in, the query
 * returns true with a null list. Otherwise the protected and live-protected queries fetch lists
 * for that login from ProtectListsService, and exceptions there are logged and turned into false.
 * The shared and backed-up queries always return true with a null list.
 */
namespace VALSAFEN.ShellIntegration
{
	using System;
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using System.Xml.Serialization;
	using System.Runtime.InteropServices;

	using SOSLibrary;
	using LanriVo;
	using SOSLibrary.SosClasses;

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("F5E5979F-E278-4342-BFC3-1630FFD796E5")]
    public interface IOverlayServer
    {
        bool GetProtectedFilesAndFolders( out string[] result);
        bool GetLiveProtectedFilesAndFolders( out string[] result);
        bool GetSharedFilesAndFolders( out string[] list);
        bool GetBackedupFilesAndFolders( out string[] list);
    }

    [Guid("BD304779-4A0B-4ec5-8A77-1C83E9215A37")]
    [ClassInterface( ClassInterfaceType.None)]
    public class OverlayServer : IOverlayServer
	{
        /// <summary>
        /// Static and shared by all instances: CanProcess writes it and the caller reads it right
        /// after, so concurrent calls can overwrite each other's login.
        /// </summary>
        static string login;

		#region methods
        public bool GetProtectedFilesAndFolders( out string[] result)
        {
            result = null;
            // True with a null result means there is nothing to report, not an error, so COM
            // callers must accept a null array.
            if (!CanProcess())
                return true;

            try {
                result = GetProtectFilesFolders(login);
                // A null result is logged as a count of 0.
                SysLog.Trace(string.Format("OverlayServer returned {0} Protected files and folders for {1}", result == null ? 0 : result.Length, login));
                return true;
            }
            catch (Exception ex) {
                SysLog.LogError(ex, "GetProtectedFilesAndFolders(out string[] result)");
                return false;
            }
        }

        public bool GetLiveProtectedFilesAndFolders(out string[] result)
        {
            result = null;
            if (!CanProcess())
                return true;

            try {
                result = GetLiveProtectFiles(login);
                SysLog.Trace(string.Format("OverlayServer returned {0} LiveProtected files and folders for {1}", result == null ? 0 : result.Length, login));
                return true;
            }
            catch (Exception ex) {
                SysLog.LogError(ex, "GetLiveProtectedFilesAndFolders(out string[] result)");
                return false;
            }
        }

        public bool GetSharedFilesAndFolders(out string[] list)
        {
            list = null;

            if (!CanProcess())
                return true;

            return true; 
        }

        public bool GetBackedupFilesAndFolders(out string[] list)
        {
            list = null;

            if (!CanProcess())
                return true;

            return true; 
        }

        /// <summary>
        /// Joins files, then folders, into one array: 3 files and 2 folders give 5 entries, with
        /// the folders starting at index 3.
        /// </summary>
        protected virtual string[] GetProtectFilesFolders(string login)
        {
            StringCollection files = ProtectListsService.GetProtectFiles(login);
            StringCollection folders = ProtectListsService.GetProtectFolders(login);

            string[] listAll = new string[files.Count + folders.Count];
            files.CopyTo(listAll, 0);
            folders.CopyTo(listAll, files.Count);

            return listAll;
        }

        protected virtual string[] GetLiveProtectFiles(string login)
        {
            StringCollection files = ProtectListsService.GetLiveProtectFiles(login);

            // An empty collection gives an empty array, never null.
            string[] listAll = new string[files.Count];
            files.CopyTo(listAll, 0);

            return listAll;
        }

        static bool CanProcess()
        {
            // Load returns null when session.xml is missing or unreadable, which counts as not
            // logged in.
            Session session = Session.Load();
            bool isLogin = session != null && session.UserLoggedIn;
            login = session == null ? null : session.Login;

            //Session can't have right data if OverlayServer is used by separated process.
            Config.Reload();
            // With auto-login on, the configured last login replaces the session login, even if
            // the session names another user.
            if (Config.AutoLogin)
                login = Config.LastLogin;

            SysLog.Trace(string.Format("AutoLogin = {0}, UserLoggedIn = {1}", Config.AutoLogin, isLogin));

            // Auto-login allows processing even when no session file exists; otherwise the session
            // must be flagged as logged in.
            if (Config.AutoLogin)
                return true;
            else
                return isLogin;
        }
		#endregion
	}
}
