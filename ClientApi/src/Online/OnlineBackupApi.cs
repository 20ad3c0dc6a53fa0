/*
 * Exposes online backup operations to COM clients, wrapping a client API object whose Account
 * stands for the signed-in user. Login replaces that object and authenticates it; after that, the
 * protect, backup and property methods work. Those methods first check Authentificated and then
 * pass work keyed by Account.Login to the protect-list service, the task scheduler, the process
 * manager or the per-login thread-count store. Each public method turns failures into a ResultCode
 * rather than throwing, and logs the path taken. Backup properties are written both to instance
 * fields and to Account, but reading them back uses only Account and the stored thread count.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

using SOSLibrary;
using SOSLibrary.SosClasses;
using LanriVo;

using ClientApi.Online;

namespace ClientApi.Online
{
	/// <summary>
	/// Summary description for OnlineBackupApi.
	/// </summary>
	[Guid("17347F3D-F1E7-4c41-A8A8-920DD477F506")]
	[ComSourceInterfaces(typeof(RenroZo.IUploadAgentApiEvents))]
	[ClassInterface(ClassInterfaceType.None)]
	public class OnlineBackupApi : IOnlineBackupApi
	{
		/// <summary>
		/// Last connection speed set or read through the property methods. Corporate is also the
		/// value chosen when a stored thread count is not recognised.
		/// </summary>
		ConnectionSpeed _connectionSpeed = ConnectionSpeed.Corporate;
		
		/// <summary>
		/// Copy of the email-report flag from the last SetOnlineBackupProperties call.
		/// GetOnlineBackupProperties ignores it and reads Account.EmailReport instead.
		/// </summary>
		bool _sendEmailReport = false;

		/// <summary>
		/// Filter state from the last SetOnlineBackupProperties call. It is mapped onto
		/// Account.FileTypeFilter, and reading it back uses the Account value, not this field.
		/// </summary>
		FileTypeFilterState _fileTypeFilterState = FileTypeFilterState.NoFilter;

		/// <summary>
		/// Report address from the last SetOnlineBackupProperties call, also copied to
		/// Account.EmailAddress.
		/// </summary>
		string _reportsEmailAddress = string.Empty;
		
		/// <summary>
		/// Holds the current session. Login swaps in a fresh instance, so the Account,
		/// Authentificated and proxy calls all go to whichever instance was created last.
		/// </summary>
		RenroZo.ClientAPI _clientApi = new RenroZo.ClientAPI();
        
		#region Ctor
		/// <summary>
		/// Runs the InternetProxy load, save and apply sequence once for each new instance, before
		/// any interface method can be called.
		/// </summary>
		public OnlineBackupApi()
		{
			InternetProxy ip = new InternetProxy();
			ip.Load();
			ip.Save();
			ip.Apply();
		}
		#endregion

		#region IOnlineBackupApi Members

		/// <summary>
		/// Comes straight from the current client API instance. It can be null before login or
		/// after Logout, and the protect and backup methods read Account.Login from it.
		/// </summary>
		public SOSLibrary.Account Account
		{
            get
            {
                return _clientApi.Account;
            }
		}

		/// <summary>
		/// Every protect, backup and property method checks this first and returns
		/// UserNotAuthenticated when it is false.
		/// </summary>
		public bool Authentificated
		{
			get
			{
				return _clientApi.Authentificated;
			}
		}


		/// <summary>
		/// Returns AlreadyAuthenticated without trying the new credentials when a session is
		/// already authenticated. Otherwise it creates a new client API and casts the number
		/// Authenticate returns straight to ResultCode. Any exception becomes UnexpectedError.
		/// </summary>
		public ResultCode Login(string username, string password)
		{
            try
			{
				if(this.Authentificated)
				{
					return ResultCode.AlreadyAuthenticated;       
				}
				
                // A new instance is created before every authentication attempt, so a failed
                // attempt still replaces the previous client object.
                _clientApi = new RenroZo.ClientAPI();


				return (ResultCode)_clientApi.Authenticate(username, password);
			}
			catch(Exception ex)
			{
				SysLog.LogError(TypeLog.Client, ex, "Login(string username, string password) = ResultCode.UnexpectedError");
				return ResultCode.UnexpectedError;
			}
		}

        /// <summary>
        /// Only clears Account on the current client object and always reports Success. It does not
        /// check whether a session existed.
        /// </summary>
        public ResultCode Logout()
        {
            _clientApi.Account = null;

            return ResultCode.Success;
        }

		#region Proxy settings methods
        /// <summary>
        /// Needs no authentication. It passes the values to the current client API and turns its
        /// false result into UnexpectedError.
        /// </summary>
        public ResultCode SetProxySettings(bool enableProxy, string address,
            int port, string username, string password)
        {
            if (!_clientApi.SetProxySettings(enableProxy, address, port,
                username, password))
            {
                SysLog.Trace(TypeLog.Client,
                    "SetupProxySettings method, result = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }

            return ResultCode.Success;
        }

        /// <summary>
        /// Needs no authentication. The out values are whatever the client API filled in, even when
        /// its false result is turned into UnexpectedError.
        /// </summary>
        public ResultCode GetProxySettings(out bool enableProxy, out string address,
            out int port, out string username, out string password)
        {
            if (!_clientApi.GetProxySettings(out enableProxy,
                out address, out port, out username, out password))
            {
                SysLog.Trace(TypeLog.Client,
                    "GetProxySettings method, result = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }

            return ResultCode.Success;
        }
		#endregion

        #region Protect methods
		/// <summary>
		/// Both out arrays start as null and stay null unless checking the items finds failures of
		/// that kind. Either input array may be null, but not both. Nothing is added to the protect
		/// lists unless every file exists and every folder can be listed.
		/// </summary>
		public ResultCode ProtectFilesOrFolders(string[] filesList, 
            string[] folderList, out string[] errorFiles, out string[] errorFolders)
		{
            errorFiles = null;
            errorFolders = null;
			if(!this.Authentificated)
			{
				SysLog.Trace(TypeLog.Client, "ProtectFileOrFolder(string[] filesList, string[] folderList) = ResultCode.UserNotAuthenticated");
				return ResultCode.UserNotAuthenticated;
			}

			try
			{
				// Empty but non-null arrays pass this check, so two empty arrays go on and report
				// Success after adding nothing.
				if( (filesList == null) && ( folderList == null))
				{
					return ResultCode.NothingToProtect;
				}

				StringCollection tmpFiles = new StringCollection();
				if(filesList != null)
				{
					tmpFiles.AddRange(filesList);
				}

				StringCollection tmpFolders = new StringCollection();
                if (folderList != null)
                {
                    tmpFolders.AddRange(folderList);
                }

                StringCollection errFiles, errFolders;
				// Only the failing items come back. For example, if files {a, b} are given and
				// only b is missing, errorFiles becomes {b}, errorFolders stays null, and the
				// whole request is rejected.
				if(!ItemsExistAndAccessible(
                        tmpFiles, tmpFolders, out errFiles, out errFolders))
				{ 
                    // Both error collections can be empty even when the check fails, if its
                    // general catch returned early. In that case both out arrays stay null while
                    // FileOrFolderDoesNotExistOrAccessDenied is still returned.
                    if (errFiles.Count != 0)
                    {
                        errorFiles = new string[errFiles.Count];
                        errFiles.CopyTo(errorFiles, 0);
                    }

                    if (errFolders.Count != 0)
                    {
                        errorFolders = new string[errFolders.Count];
                        errFolders.CopyTo(errorFolders, 0);
                    }
                    
                    return ResultCode.FileOrFolderDoesNotExistOrAccessDenied;
				}

                ProtectListsService.AddToProtectLists(
                    Account.Login, tmpFiles, tmpFolders);

                return ResultCode.Success;

			}
			catch (Exception ex)
			{
				SysLog.LogError(TypeLog.Client, ex, "ProtectFileOrFolder(string[] filesList, string[] folderList) = ResultCode.UnexpectedError");
				return ResultCode.UnexpectedError;
			}

		}

        /// <summary>
        /// Follows the same validation path as ProtectFilesOrFolders, including checking the
        /// folders, but only the files are added to the live protect lists.
        /// </summary>
        public ResultCode LiveProtectFilesOrFolders(string[] filesList,
            string[] folderList, out string[] errorFiles, out string[] errorFolders)
        {
            errorFiles = null;
            errorFolders = null;
            if (!this.Authentificated)
            {
                SysLog.Trace(TypeLog.Client, "LiveProtectFileOrFolder(string[] filesList, string[] folderList) = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                if ((filesList == null) && (folderList == null))
                {
                    return ResultCode.NothingToProtect;
                }

                StringCollection tmpFiles = new StringCollection();
                if (filesList != null)
                {
                    tmpFiles.AddRange(filesList);
                }

                StringCollection tmpFolders = new StringCollection();
                if (folderList != null)
                {
                    tmpFolders.AddRange(folderList);
                }

                StringCollection errFiles, errFolders;
                if (!ItemsExistAndAccessible(
                        tmpFiles, tmpFolders, out errFiles, out errFolders))
                {
                    if (errFiles.Count != 0)
                    {
                        errorFiles = new string[errFiles.Count];
                        errFiles.CopyTo(errorFiles, 0);
                    }

                    if (errFolders.Count != 0)
                    {
                        errorFolders = new string[errFolders.Count];
                        errFolders.CopyTo(errorFolders, 0);
                    }

                    return ResultCode.FileOrFolderDoesNotExistOrAccessDenied;
                }

                // An empty collection is passed in place of the validated folders, so folders
                // given here are checked and then dropped.
                ProtectListsService.AddToLiveProtectLists(
                    Account.Login, tmpFiles, new StringCollection());

                return ResultCode.Success;

            }
            catch (Exception ex)
            {
                SysLog.LogError(TypeLog.Client, ex, "LiveProtectFileOrFolder(string[] filesList, string[] folderList) = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
        }

		/// <summary>
		/// Unlike the protect methods, this does not check whether the items exist. The paths go to
		/// the service exactly as given, so items that were deleted from disk can still be removed.
		/// </summary>
		public ResultCode UnProtectFilesOrFolders(string[] filesList,
			string[] folderList)
        {
            if (!this.Authentificated)
            {
                SysLog.Trace(TypeLog.Client, "UnProtectFileOrFolder(string[] filesList, string[] folderList) = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                if ((filesList == null) && (folderList == null))
                {
                    return ResultCode.NothingToUnProtect;
                }

                StringCollection tmpFiles = new StringCollection();
                if (filesList != null)
                {
                    tmpFiles.AddRange(filesList);
                }

                StringCollection tmpFolders = new StringCollection();
                if (folderList != null)
                {
                    tmpFolders.AddRange(folderList);
                }

                ProtectListsService.RemoveFromProtectLists(
                    Account.Login, tmpFiles, tmpFolders);

                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                SysLog.LogError(TypeLog.Client, ex, "UnProtectFileOrFolder(string[] filesList, string[] folderList) = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// As with UnProtectFilesOrFolders, nothing is checked on disk. Only the file list reaches
        /// the service.
        /// </summary>
        public ResultCode UnLiveProtectFilesOrFolders(string[] filesList, string[] folderList)
        {
            if (!this.Authentificated)
            {
                SysLog.Trace(TypeLog.Client, "UnLiveProtectFileOrFolder(string[] filesList, string[] folderList) = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                if ((filesList == null) && (folderList == null))
                {
                    return ResultCode.NothingToUnProtect;
                }

                StringCollection tmpFiles = new StringCollection();
                if (filesList != null)
                {
                    tmpFiles.AddRange(filesList);
                }

                StringCollection tmpFolders = new StringCollection();
                if (folderList != null)
                {
                    tmpFolders.AddRange(folderList);
                }

                // An empty folder collection is passed, so tmpFolders is built but never used.
                ProtectListsService.RemoveFromLiveProtectLists(
                    Account.Login, tmpFiles, new StringCollection());

                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                SysLog.LogError(TypeLog.Client, ex, "UnLiveProtectFileOrFolder(string[] filesList, string[] folderList) = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Both out arrays are null when not authenticated or on error. On success they are copies
        /// of the service's lists, and an empty list gives an empty array.
        /// </summary>
        public ResultCode GetProtectedFilesOrFolders(out string[] filesList,
			out string[] folderList)
        {
            folderList = null;
            filesList = null;
            if (!this.Authentificated)
            {
                SysLog.Trace(TypeLog.Client, "GetProtectedFilesOrFolders(out string[] protectedFilesOrFolders) = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                StringCollection tmpFilesList =
                    ProtectListsService.GetProtectFiles(Account.Login);

                StringCollection tmpFolderList =
                    ProtectListsService.GetProtectFolders(Account.Login);

                filesList = new string[tmpFilesList.Count];
                tmpFilesList.CopyTo(filesList, 0);

                folderList = new string[tmpFolderList.Count];
                tmpFolderList.CopyTo(folderList, 0);

                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                SysLog.LogError(TypeLog.Client, ex, "GetProtectedFilesOrFolders(out string[] protectedFilesOrFolders) = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Only filesList is filled on success. folderList stays null in every case, because live
        /// protection here covers files only.
        /// </summary>
        public ResultCode GetLiveProtectedFilesOrFolders(out string[] filesList,
            out string[] folderList)
        {
            folderList = null;
            filesList = null;
            if (!this.Authentificated)
            {
                SysLog.Trace(TypeLog.Client, "GetLiveProtectedFileOrFolder(out string[] protectedFilesOrFolders) = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                StringCollection tmpFilesList =
                    ProtectListsService.GetLiveProtectFiles(Account.Login);

                filesList = new string[tmpFilesList.Count];
                tmpFilesList.CopyTo(filesList, 0);

                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                SysLog.LogError(TypeLog.Client, ex, "GetLiveProtectedFileOrFolder(out string[] protectedFilesOrFolders) = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
        }
		#endregion

        /// <summary>
        /// Created lazily by the Proxy property and then reused for the life of this instance.
        /// </summary>
        IProxy proxy;

        /// <summary>
        /// The first read calls CreateProxy, and later reads return the same object.
        /// </summary>
        protected IProxy Proxy
        {
            get
            {
                if (proxy == null)
                {
                    proxy = CreateProxy();
                }
                return proxy;
            }
        }

        /// <summary>
        /// Virtual so that a derived class can supply its own IProxy in place of the default.
        /// </summary>
        protected virtual IProxy CreateProxy()
        {
            return new Proxy();
        }


        /// <summary>
        /// The proxy reports special cases through DateTime sentinels. MaxValue means the history
        /// data was not available and becomes UnexpectedError. MinValue means no backup yet and
        /// becomes NoBackupsWerePerformed. When not authenticated the out value is
        /// default(DateTime).
        /// </summary>
        public ResultCode GetLastOnlineBackupTime(out DateTime lastOnlineBackupTime)
        {
            lastOnlineBackupTime = new DateTime();
            if (!this.Authentificated)
            {
                SysLog.Trace(
                    "GetLastOnlineBackupTime(out DateTime lastOnlineBackupTime={0}) = ResultCode.UserNotAuthenticated",
                    lastOnlineBackupTime);
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                lastOnlineBackupTime = Proxy.GetLastOnlineBackupTime(Account.Login);
                // This is checked before MinValue, so the two sentinels never overlap. The out
                // parameter still holds the sentinel value when these result codes are returned.
                if (lastOnlineBackupTime == DateTime.MaxValue)
                {
                    SysLog.Trace(
                        "GetLastOnlineBackupTime(out DateTime lastOnlineBackupTime={0}) = ResultCode.UnexpectedError (tbl_historymaster == null)",
                        lastOnlineBackupTime);
                    return ResultCode.UnexpectedError;
                }

                if (lastOnlineBackupTime == DateTime.MinValue)
                {
                    SysLog.Trace(
                        "GetLastOnlineBackupTime(out DateTime lastOnlineBackupTime={0}) = ResultCode.NoBackupsWerePerformed",
                        lastOnlineBackupTime);
                    return ResultCode.NoBackupsWerePerformed;
                }

                SysLog.Trace(
                    "GetLastOnlineBackupTime(out DateTime lastOnlineBackupTime={0}) = ResultCode.Success",
                    lastOnlineBackupTime);
                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "GetLastOnlineBackupTime(out DateTime lastOnlineBackupTime={0}) = ResultCode.UnexpectedError", lastOnlineBackupTime);
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Starts the upload agent for the current login in manual mode and maps each known run
        /// result to a ResultCode. The log text names a sendEmailReport parameter, but the method
        /// takes none; the setting is stored on Account instead.
        /// </summary>
        public ResultCode RunOnlineBackup()
        {
            if (!this.Authentificated)
            {
                SysLog.Trace("RunOnlineBackup(bool sendEmailReport) = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                SOSLibrary.TaskSheduler.TaskService.SOSUARunResult result =
                    SOSLibrary.TaskSheduler.TaskService.StartSOSUA(
                    Account.Login, SOSLibrary.TaskSheduler.TaskService.SOSUARunMode.Manual);

                switch (result)
                {
                    case SOSLibrary.TaskSheduler.TaskService.SOSUARunResult.Success:
                        SysLog.Trace("RunOnlineBackup(bool sendEmailReport) = ResultCode.Success");
                        return ResultCode.Success;

                    case SOSLibrary.TaskSheduler.TaskService.SOSUARunResult.SOSUAProgramNotFound:
                        SysLog.Trace("RunOnlineBackup(bool sendEmailReport) = ResultCode.SOSUploadagentNotFound");
                        // The agent-not-found result maps to the VALSAFENUploadagentNotFound code,
                        // even though the log text names a different code.
                        return ResultCode.VALSAFENUploadagentNotFound;

                    case SOSLibrary.TaskSheduler.TaskService.SOSUARunResult.BackupAlreadyRunning:
                        SysLog.Trace("RunOnlineBackup(bool sendEmailReport) = ResultCode.BackupAlreadyRunning");
                        return ResultCode.BackupAlreadyRunning;

                    case SOSLibrary.TaskSheduler.TaskService.SOSUARunResult.CannotDeleteTempFiles:
                        SysLog.Trace("RunOnlineBackup(bool sendEmailReport) = ResultCode.CannotDeleteTemporaryFiles");
                        return ResultCode.CannotDeleteTemporaryFiles;

                    default:
                        // An unlisted run result throws here, and the catch below turns it into
                        // UnexpectedError.
                        throw new NotSupportedException();
                }
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "RunOnlineBackup(bool sendEmailReport) = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// status is set to BackupIsNotRunning before any check, so it also has that value when
        /// UserNotAuthenticated or UnexpectedError is returned. Callers have to look at the result
        /// code before trusting it. No log is written on the unauthenticated path.
        /// </summary>
        public ResultCode GetOnlineBackupStatus(out OnlineBackupStatus status)
        {
            status = OnlineBackupStatus.BackupIsNotRunning;

            if (!this.Authentificated) return ResultCode.UserNotAuthenticated;
                      
            try
            {
                // Reads the current process state, so the answer can change right after it is
                // returned.
                if (ProcessManager.IsSOSUARunning())
                {
                    status = OnlineBackupStatus.RunningBackup;                    
                }
                else
                {
                    status = OnlineBackupStatus.BackupIsNotRunning;                    
                }
                
                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                SysLog.LogError(TypeLog.Client, ex, "Exception occured while running GetOnlineBackupStatus()");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Stores the values in the fields, copies them onto Account and then writes a thread count
        /// for the login. A null properties argument makes the first access throw, which leads to
        /// UnexpectedError. Any failure part-way leaves earlier assignments in place.
        /// </summary>
        public ResultCode SetOnlineBackupProperties(OnlineBackupProperties properties)
        {
            if (!this.Authentificated)
            {
                SysLog.Trace("SetOnlineBackupProperties(OnlineBackupProperties[] properties) = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                _connectionSpeed = properties.ConnectionSpeed;
                _reportsEmailAddress = properties.ReportsEmailAddress;
                _sendEmailReport = properties.SendEmailReport;
                _fileTypeFilterState = properties.FileTypeFilterState;
                // The extensions are stored even when the filter state is NoFilter, but
                // GetOnlineBackupProperties hides them in that case.
                Account.CustomMask = properties.FileTypeFilterExtensions;
                                
                Account.EmailAddress = _reportsEmailAddress;
                Account.EmailReport = _sendEmailReport;

                // Any state other than inclusion or exclusion, NoFilter included, clears the
                // Account filter to None.
                switch (_fileTypeFilterState)
                {
                    case FileTypeFilterState.InclusionFilter:
                        Account.FileTypeFilter = FilterType.InclusionFilter;
                        break;

                    case FileTypeFilterState.ExclusionFilter:
                        Account.FileTypeFilter = FilterType.ExclusionFilter;
                        break;

                    default:
                        Account.FileTypeFilter = FilterType.None;
                        break;
                }

                // Connection speed is stored only as a thread count: Modem writes 7, Broadband 15
                // and Corporate 20. Any other value also writes 20, so it reads back as Corporate.
                switch (_connectionSpeed)
                {
                    case ConnectionSpeed.Modem:
                        Global.WriteNumberOfAsyncThreads(Account.Login, 7);
                        break;
                    case ConnectionSpeed.Broadband:
                        Global.WriteNumberOfAsyncThreads(Account.Login, 15);
                        break;
                    case ConnectionSpeed.Corporate:
                        Global.WriteNumberOfAsyncThreads(Account.Login, 20);
                        break;
                    default:
                        Global.WriteNumberOfAsyncThreads(Account.Login, 20);
                        break;
                }


                return ResultCode.Success;
            }
            catch (InvalidCastException ex)
            {
                SysLog.LogError(ex, "SetOnlineBackupProperties(OnlineBackupProperties[] properties) = ResultCode.InvalidInputParameters");
                return ResultCode.InvalidInputParameters;
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "SetOnlineBackupProperties(OnlineBackupProperties[] properties) = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// A new properties object is always returned, with default values when not authenticated.
        /// Connection speed is worked out again from the stored thread count, and the other values
        /// come from Account.
        /// </summary>
        public ResultCode GetOnlineBackupProperties(out OnlineBackupProperties properties)
        {
            properties = new OnlineBackupProperties();

            if (!this.Authentificated)
            {
                SysLog.Trace("GetOnlineBackupProperties(OnlineBackupProperties[] properties) = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }

            try
            {

                // This is the reverse of the mapping in SetOnlineBackupProperties. For example, a
                // stored 15 gives Broadband. Any count outside 7, 15 and 20, such as 10, gives
                // Corporate.
                switch (Global.ReadNumberOfAsyncThreads(Account.Login))
                {

                    case 7:
                        // The instance field is also updated here, so a read changes
                        // _connectionSpeed as a side effect.
                        _connectionSpeed = ConnectionSpeed.Modem;
                        break;

                    case 15:
                        _connectionSpeed = ConnectionSpeed.Broadband;
                        break;

                    case 20:
                        _connectionSpeed = ConnectionSpeed.Corporate;
                        break;

                    default:
                        _connectionSpeed = ConnectionSpeed.Corporate;
                        break;
                }
                                                
                ConnectionSpeed connectionSpeed = _connectionSpeed;
                
                string reportsEmailAddress = Account.EmailAddress;

                bool sendEmailReport = Account.EmailReport;                                
                
                FileTypeFilterState fileTypeFilterState
                    = FileTypeFilterState.NoFilter;

                // Any Account filter value other than inclusion or exclusion reads back as
                // NoFilter.
                switch (Account.FileTypeFilter)
                {
                    case FilterType.InclusionFilter:
                        fileTypeFilterState = FileTypeFilterState.InclusionFilter;
                        break;

                    case FilterType.ExclusionFilter:
                        fileTypeFilterState = FileTypeFilterState.ExclusionFilter;
                        break;

                    default:
                        fileTypeFilterState = FileTypeFilterState.NoFilter;
                        break;
                }

                string fileTypeFilterExtensions = string.Empty;

                // With no filter, the extensions come back as an empty string, even if a mask was
                // saved earlier. So passing a NoFilter result back to Set overwrites the stored
                // mask with an empty string.
                if (fileTypeFilterState != FileTypeFilterState.NoFilter)
                {
                    fileTypeFilterExtensions = Account.CustomMask;
                }

                properties.ConnectionSpeed = connectionSpeed;
                properties.ReportsEmailAddress = reportsEmailAddress;
                properties.SendEmailReport = sendEmailReport;
                properties.FileTypeFilterState = fileTypeFilterState;
                properties.FileTypeFilterExtensions = fileTypeFilterExtensions;

                return ResultCode.Success;
            }
            catch (InvalidCastException ex)
            {
                SysLog.LogError(ex, "GetOnlineBackupProperties(OnlineBackupProperties properties) = ResultCode.InvalidInputParameters");
                return ResultCode.InvalidInputParameters;
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "GetOnlineBackupProperties(OnlineBackupProperties properties) = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
        }

		#endregion

        /// <summary>
        /// Fills the two out collections with every item that fails and returns false if any fails.
        /// Files are tested with File.Exists, which is also false for null paths, for directories
        /// and for paths that cannot be read. Folders are tested by trying to list their files.
        /// </summary>
        private bool ItemsExistAndAccessible(StringCollection files, 
            StringCollection folders, out StringCollection errorFiles, 
            out StringCollection errorFolders)
		{
            errorFiles = new StringCollection();
            errorFolders = new StringCollection();

			bool result = true;
			try
			{
				foreach(string file in files)
				{
					if(!File.Exists(file))
					{
						result = false;
						errorFiles.Add(file);
					}
				}

				// Only access-denied and not-found errors are recorded for each folder. Other
				// folder errors go to the outer catch, which stops checking the remaining items.
				foreach(string folder in folders)
				{
					try
					{
						// Only the exceptions matter here. The list of file names that comes back
						// is not used.
						Directory.GetFiles(folder);
					}
					catch(UnauthorizedAccessException ex)
					{
                        errorFolders.Add(folder);
						SysLog.LogError(ex, "Directory cannot be accessed");
						result = false;
					}
					catch(DirectoryNotFoundException ex)
					{
                        errorFolders.Add(folder);
						SysLog.LogError(ex, "Folder not found");
						result = false;
					}
				}
			}
			catch(Exception ex)
			{
				// Returns at once, so errorFiles and errorFolders hold only what was found before
				// the exception and can be empty.
				SysLog.LogError(ex, "General exception occured while checking files and folders for protection");
				return false;			
			}

			return result;
		}
    }
}
