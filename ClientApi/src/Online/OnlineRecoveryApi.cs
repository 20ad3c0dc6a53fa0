/*
 * Exposes online backup recovery to COM clients as a wrapper over RenroZo.ClientAPI, which holds
 * the login state and the account. Most public methods first check that a user is authenticated
 * and return UserNotAuthenticated if not, so Login must come before any query or recovery call.
 * The query methods read the local recovery store or the server proxy and turn the outcome into a
 * ResultCode; exceptions are logged and mapped rather than thrown to the caller. A recovery call
 * builds a new processor, subscribes to its events, runs it, and relays each processor event
 * through this class's own events so COM subscribers receive them.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.InteropServices;

using SOSLibrary;
using SOSLibrary.SosClasses;
using SOSLibrary.RecoveryInfo;
using SOSLibrary.Recovery;
using RenroZo;
using LanriVo;
using System.Data;
using System.Runtime.CompilerServices;
using System.IO;

namespace ClientApi.Online
{
    /// <summary>
    /// The fixed Guid and ClassInterfaceType.None mean COM clients reach this class only through
    /// IOnlineRecoveryApi, and ComSourceInterfaces exposes the public events below as
    /// IOnlineRecoveryEvents. Event names and signatures must keep matching that source interface
    /// for COM sinks to be called.
    /// </summary>
    [Guid("E2D8FCFE-AA75-4aa6-9127-8C7AA9E25A13")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(ClientApi.Online.IOnlineRecoveryEvents))]
    public class OnlineRecoveryApi : ClientApi.Online.IOnlineRecoveryApi
    {
        /// <summary>
        /// These delegates set the COM-facing event signatures; the private relay handlers at the
        /// end of the class convert the processor's event args into these parameter lists.
        /// </summary>
        public delegate void FinishHandler(RecoverResult result);
        public delegate void RecoveryErrorHandler(RecoveryErrorType errorType, string errorMessage);
        public delegate void RecoveryItemStartHandler(string key,
            string fileName, int version, long size, string designationFolder,
            int itemProcessed, int itemTotal);

        public delegate void RecoveryItemSuccessHandler(string key,
            string fileName, int version, long size, string designationFolder,
            int itemProcessed, int itemTotal);

        public delegate void RecoveryProgressHandler(RecoveryProgressStep step,
            RecoveryItemType itemType, long byteProcessed, long byteTotal,
            int stepProcessed, int stepTotal);

        /// <summary>
        /// Holds the authentication state that Account and Authentificated read through; Login
        /// replaces it with a new instance on each attempt that is not already authenticated.
        /// </summary>
        RenroZo.ClientAPI _clientApi = new RenroZo.ClientAPI();
        /// <summary>
        /// Assigned by CreateRecoveryProcessor and replaced on every RecoverFilesOrFolders call;
        /// protected so a subclass that overrides CreateRecoveryProcessor can supply its own
        /// processor.
        /// </summary>
        protected IRecoveryProcessor recoveryProcessor;

        #region Constructor

        /// <summary>
        /// Each new instance loads, saves and applies the proxy settings, in that order, before any
        /// server call can be made through it.
        /// </summary>
        public OnlineRecoveryApi()
        {
            // Init Proxy after dll launch
            InternetProxy Proxy = new InternetProxy();
            Proxy.Load();
            Proxy.Save();
            Proxy.Apply();
        }
        #endregion // Constructor

        #region Event handlers to implement interface IOnlineRecoveryEvents

        /// <summary>Wrapper handler for error events
        /// </summary>
        public event RecoveryErrorHandler RecoveryError;
        /// <summary>Wrapper method to invoke error events
        /// </summary>
        protected void OnRecoveryError(RecoveryErrorType errorType, string errorMessage)
        {
            // An event with no subscribers is null, so the check skips raising it rather than
            // throwing; the other On... methods below follow the same pattern.
            if (RecoveryError != null)
                RecoveryError(errorType, errorMessage);
        }

        /// <summary>Wrapper handler for item event.
        /// </summary>
        public event RecoveryItemStartHandler RecoveryItemStart;

        /// <summary>Wrapper method to invoke item event.
        /// </summary>
        protected void OnRecoveryItemStart(string key,
            string fileName, int version, long size, string designationFolder,
            int itemProcessed, int itemTotal)
        {
            if (RecoveryItemStart != null)
                RecoveryItemStart(key, fileName, version,
                    size, designationFolder, itemProcessed, itemTotal);
        }

        /// <summary>Wrapper handler for item event.
        /// </summary>
        public event RecoveryItemSuccessHandler RecoveryItemSuccess;

        /// <summary>Wrapper method to invoke item event.
        /// </summary>
        protected void OnRecoveryItemSuccess(string key,
            string fileName, int version, long size, string designationFolder,
            int itemProcessed, int itemTotal)
        {
            if (RecoveryItemSuccess != null)
                RecoveryItemSuccess(key, fileName, version,
                    size, designationFolder, itemProcessed, itemTotal);
        }

        /// <summary>Wrapper handler for progress event.
        /// </summary>
        public event RecoveryProgressHandler RecoveryProgress;

        /// <summary>Wrapper method to invoke progress event.
        /// </summary>
        protected void OnRecoveryProgress(RecoveryProgressStep step,
            RecoveryItemType itemType, long byteProcessed, long byteTotal,
            int stepProcessed, int stepTotal)
        {
            if (RecoveryProgress != null)
                RecoveryProgress(step, itemType, byteProcessed, byteTotal,
                    stepProcessed, stepTotal);
        }

        /// <summary>Wrapper handler for finish event.
        /// </summary>
        public event FinishHandler Finish;
        /// <summary>Wrapper method to invoke finish event.
        /// </summary>
        protected void OnFinish(RecoverResult result)
        {
            if (Finish != null)
                Finish(result);
        }
        #endregion // Event handlers to implement interface IOnlineRecoveryEvents

        /// <summary>Gets account
        /// </summary>
        public Account Account { get { return this._clientApi.Account; } }

        /// <summary>determine if the user is authenticated or not
        /// </summary>
        public bool Authentificated { get { return this._clientApi.Authentificated; } }

        /// <summary> Authenticate an user
        /// </summary>
        /// <returns> return ResultCode ( Success or AlreadyAuthentificated or GeneralError)
        /// <param name="username">user Login</param>
        /// <param name="password">user Password</param>
        /// </returns>
        public ResultCode Login(string username, string password)
        {
            try
            {
                // An already authenticated session returns early and keeps the current client, so
                // logging in with other credentials has no effect until Logout runs.
                if (this.Authentificated)
                {
                    SysLog.Trace(ResultCode.AlreadyAuthenticated.ToString());
                    return ResultCode.AlreadyAuthenticated;
                }

                // Each attempt starts from a fresh client; the integer result of Authenticate is
                // cast straight to ResultCode, so both must use the same numeric values.
                this._clientApi = new ClientAPI();
                ResultCode result = (ResultCode)this._clientApi.Authenticate(username, password);
                SysLog.Trace(result.ToString());
                return result;
            }
            catch (Exception ex)
            {
                // Any exception from authentication is logged at debug level and reported as
                // UnexpectedError.
                SysLog.LogError(TypeLog.Debug, ex, "Login(string username, string password) = ResultCode.GeneralError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary> Leave the account
        /// </summary>
        /// <returns> return Success ResultCode
        /// </returns>
        public ResultCode Logout()
        {
            // Only the account is cleared and the same client instance is kept; Success is
            // returned even when nobody was logged in.
            this._clientApi.Account = null;
            SysLog.Trace(ResultCode.Success.ToString());
            return ResultCode.Success;
        }

        /// <summary>
        /// Needs no authentication; a false return from the client becomes UnexpectedError, and any
        /// exception thrown by the client reaches the caller unhandled.
        /// </summary>
        public ResultCode SetProxySettings(bool enableProxy, string address, int port, string username, string password)
        {
            if (!_clientApi.SetProxySettings(enableProxy, address, port, username, password))
            {
                SysLog.Trace(TypeLog.Debug, "SetupProxySettings method, result = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
            return ResultCode.Success;
        }
        
        public ResultCode GetProxySettings(out bool enableProxy, out string address, out int port, out string username, out string password)
        {
            // The out values are whatever the client assigned, and the caller receives them even
            // when the result is UnexpectedError.
            if (!_clientApi.GetProxySettings(out enableProxy, out address, out port, out username, out password))
            {
                SysLog.Trace(TypeLog.Debug, "GetProxySettings method, result = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
            return ResultCode.Success;
        }

        /// <summary> Refresh the cache
        /// </summary>
        /// <returns>
        ///     Success - files was successfully refreshed
        ///     UserNotAuthenticated - user was not authenticated,
        ///     UnexpectedError - some error occurred while trying to refresh
        /// </returns>
         public ResultCode RefreshRecoveryCache()
        {
            if (!this.Authentificated)
            {
                SysLog.Trace("RefreshRecoveryCache() = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                // ReSharper disable RedundantAssignment
                var service = LoadRecoveryDataService.GetService(this.Account);
                // ReSharper restore RedundantAssignment

                service.Start(null);
                // Start followed by WaitFinish blocks this call until the refresh ends, so a
                // cancel has to come from another thread through CancelRefreshRecoveryCache, which
                // asks GetService for the same account.
                var result = service.WaitFinish();

                switch (result)
                {
                    case RefreshDataResult.Cancelled:
                        SysLog.Trace("RefreshRecoveryCache() = ResultCode.UserCancelled");
                        return ResultCode.UserCancelled;

                    case RefreshDataResult.Success:
                        SysLog.Trace("RefreshRecoveryCache() = ResultCode.Success");
                        return ResultCode.Success;

                    // All three error kinds collapse into UnexpectedError; the specific
                    // RefreshDataResult value is kept only in the trace log.
                    case RefreshDataResult.Error:
                    case RefreshDataResult.FatalError:
                    case RefreshDataResult.MinorError:
                        SysLog.Trace("RefreshRecoveryCache() (RefreshDataResult={0}) = ResultCode.GeneralError", result);
                        return ResultCode.UnexpectedError;

                    default:
                        // An unlisted result throws here, and the catch below turns it into
                        // UnexpectedError like any other failure.
                        throw new NotSupportedException();
                }
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "RefreshRecoveryCache() = ResultCode.GeneralError");
                return ResultCode.UnexpectedError;
            }
        }

        public ResultCode CancelRefreshRecoveryCache()
        {
            if (!this.Authentificated)
            {
                SysLog.Trace("CancelRefreshRecoveryCache() = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                // ReSharper disable RedundantAssignment
                var service = LoadRecoveryDataService.GetService(this.Account);
                // ReSharper restore RedundantAssignment

                var result = service.Stop();

                // Stop returning false is treated as "no refresh in progress" and reported as
                // NothingToStop instead of an error.
                if (!result)
                {
                    // LoadRecoveryDataService isn't running 
                    return ResultCode.NothingToStop;
                }

                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "CancelRefreshRecoveryCache() = ResultCode.GeneralError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary> Get systems list from server
        /// </summary>
        /// <remarks>
        /// Call this function to get systemsList list of systems registered on the server for the user.
        /// If user not authenticated this function will return NULL as systemsList.
        /// </remarks>
        /// <param name="systemsList">List of systems registered on the server for the user</param>
        /// <returns>Success - systems list was successfully received,
        /// UserNotAuthenticated - user was not authenticated,
        /// NoSystemsFound - there is no systems registered on the server for the user
        /// and UnexpectedError - some error occurred</returns>
        public ResultCode GetSystems(out string[] systemsList)
        {
            // systemsList stays null on every early exit and on an exception; when the server
            // returns no systems it is an empty array and the result is NoSystemsFound.
            systemsList = null;

            if (!this.Authentificated)
            {
                SysLog.Trace("GetSystems(out string[] systemsList) = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                // A null list from GetComputersList makes the Length check throw, which the catch
                // reports as UnexpectedError.
                systemsList = new Proxy().GetComputersList(this.Account.id);
                if (systemsList.Length == 0)
                {
                    return ResultCode.NoSystemsFound;
                }
                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "GetSystems(out string[] systemsList) = ResultCode.GeneralError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// properties is read only when useFilter is true; otherwise a default Filter is used and
        /// every file recorded for the system is listed.
        /// </summary>
        public ResultCode GetRecoveryItemsForSystem(string systemName, bool useFilter, out string[] recoveryItemList, OnlineRecoveryProperties properties)
        {
            recoveryItemList = null;

            if (!this.Authentificated)
            {
                SysLog.Trace("GetRecoveryItemsForSystem(string systemName, bool useFilter, out string[] recoveryItemList) = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                Filter searchFilter = new Filter();

                if (useFilter)
                {
                    searchFilter = FillSearchFilter(properties);
                }

                // GetFilesFromDB returns null rather than an empty array when nothing matches, so
                // both cases are checked below.
                recoveryItemList = GetFilesFromDB(systemName, searchFilter);

                if (recoveryItemList == null || recoveryItemList.Length == 0)
                {
                    // With a filter, an empty result could mean either no match or no system, so a
                    // second unfiltered query tells them apart; without a filter, an empty result
                    // already means the system has no files.
                    if (useFilter)
                    {
                        // We check if the system exists
                        string[] systems = GetFilesFromDB(systemName, new Filter());
                        if (systems == null || systems.Length == 0)
                        {
                            return ResultCode.SystemDoesNotExist;
                        }
                        else
                        {
                            return ResultCode.NoFilesFound;
                        }
                    }
                    else
                    {
                        return ResultCode.SystemDoesNotExist;
                    }
                }
                else
                {
                    return ResultCode.Success;
                }
            }
            catch (InvalidCastException ex)
            {
                SysLog.LogError(ex, "GetRecoveryItemsForSystem(string systemName, bool useFilter, out string[] recoveryItemList) = ResultCode.InvalidInputParameters");
                return ResultCode.InvalidInputParameters;
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "GetRecoveryItemsForSystem(string systemName, bool useFilter, out string[] recoveryItemList) = ResultCode.GeneralError");
                return ResultCode.UnexpectedError;
            }
        }

        public ResultCode GetFileVersionInfo(string filePath, string systemName, out FileVersion[] fileVersions)
        {
            fileVersions = null;

            if (!this.Authentificated)
            {
                SysLog.Trace("GetFileVersionInfo(string filePath, string systemName, out FileVersion fileVersions) = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                // When the store returns no table, GetFileVersionsFromDB yields null, and the
                // caller still gets Success with fileVersions left null.
                fileVersions = GetFileVersionsFromDB(systemName, filePath);
                return ResultCode.Success;
            }
            catch (InvalidCastException ex)
            {
                SysLog.LogError(ex, "GetFileVersionInfo(string filePath, string systemName, out FileVersion fileVersions) = ResultCode.InvalidInputParameters");
                return ResultCode.InvalidInputParameters;
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "GetFileVersionInfo(string filePath, string systemName, out FileVersion fileVersions) = ResultCode.GeneralError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary> Download file/files from backup server
        /// </summary>
        /// <remarks>
        /// Call this function to download file/files from backup server.
        /// If user not authenticated this function will return ResultCode.UserNotAuthenticated
        /// </remarks>
        /// <param name="filesList">List of info for files which should be recovered</param>
        /// <param name="foldersList">List of paths to folders</param>
        /// <param name="recoveryPath">Path to the folder where files/folders should be recovered</param>
        /// <param name="includeOriginalPath">If <c>true</c> file with the original path will be also created under recovery 
        /// folder</param>
        /// <returns>ResultCode of the recovery operation</returns>
        public ResultCode RecoverFilesOrFolders(RecoveryFileInfo[] filesList, string[] foldersList,
                                             string recoveryPath, bool includeOriginalPath)
        {
            if (!this.Authentificated)
            {
                SysLog.Trace("RecoverFilesOrFolders(RecoveryFileInfo[] filesList, string[] foldersList, string recoveryPath, bool includeOriginalPath) = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                // Every requested file is looked up for metadata; an empty list, or one in which
                // no file has metadata, is rejected before any processor is built.
                StringCollection backupOperation = CreateFilesListFromDB(filesList);
                if (backupOperation.Count == 0)
                {
                    return ResultCode.InvalidInputParameters;
                }
                // Each call gets a new processor for its own files and path.
                // CreateRecoveryProcessor builds the file list again with a second round of
                // metadata queries.
                CreateRecoveryProcessor(filesList, recoveryPath, includeOriginalPath);

                // Checked because an overriding CreateRecoveryProcessor may leave the field unset.
                if (this.recoveryProcessor == null)
                {
                    return ResultCode.UnexpectedError;
                }

                // Handlers are attached to the newly created processor on each call, so they do
                // not accumulate on one object across recoveries.
                this.recoveryProcessor.RecoveryError += new SOSLibrary.Recovery.RecoveryErrorHandler(recoverProcess_RecoveryError);
                this.recoveryProcessor.RecoveryItemStart += new RecoveryItemHandler(recoverProcess_RecoveryItemStart);
                this.recoveryProcessor.RecoveryItemSuccess += new RecoveryItemHandler(recoverProcess_RecoveryItemSuccess);
                this.recoveryProcessor.RecoveryProgress += new SOSLibrary.Recovery.RecoveryProgressHandler(recoverProcess_RecoveryProgress);
                this.recoveryProcessor.Finish += new FinishRecoverHandler(recoverProcess_Finish);

                // Run completes the whole recovery before returning, and the item and progress
                // events are relayed while it runs.
                RecoverResult result = (RecoverResult)this.recoveryProcessor.Run();

                // Only Aborted and FatalError are distinguished; every other RecoverResult,
                // including any non-fatal outcome, is reported as Success.
                switch (result)
                {
                    case RecoverResult.Aborted:
                        return ResultCode.UserCancelled;
                    case RecoverResult.FatalError:
                        return ResultCode.UnexpectedError;
                    default:
                        return ResultCode.Success;
                }
            }
            catch (InvalidCastException ex)
            {
                SysLog.LogError(ex, "RecoverFilesOrFolders(RecoveryFileInfo[] filesList, string[] foldersList, string recoveryPath, bool includeOriginalPath) = ResultCode.InvalidInputParameters");
                return ResultCode.InvalidInputParameters;
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "Exception occured while running GetBackupStatus()");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Passed to the processor as its override callback, it answers Overwrite for every file,
        /// so existing files at the recovery path are replaced without asking.
        /// </summary>
        protected OverrideAction OverrideFileCallback(string fileName)
        {
            return OverrideAction.Overwrite;
        }

        #region Supplementary methods

        /// <summary>
        /// Builds a Filter from the caller's properties: the date range runs from the default
        /// Filter's FirstDate to BackupDate, the extension is given a leading dot, and the size
        /// limits are chosen from SizeKB and Condition. A SizeKB of 0 keeps the default size range
        /// whatever the condition is.
        /// </summary>
        private Filter FillSearchFilter(OnlineRecoveryProperties properties)
        {
            Filter searchFilter = new Filter();

            string fileNameTemplate = properties.FileNameTemplate;

            DateTime firstDate = searchFilter.FirstDate;
            DateTime lastDate = properties.BackupDate;

            int sizeKB = Convert.ToInt32(properties.SizeKB);

            int minSize = searchFilter.MinSize;
            long maxSize = searchFilter.MaxSize;
            string condition = string.Empty;
            if (properties.Condition != null)
            {
                condition = properties.Condition;
            }
            string extension = ".*";
            if (!string.IsNullOrEmpty(properties.Extension))
            {
                extension = properties.Extension;
                // An extension of "txt" becomes ".txt" and ".txt" stays unchanged, so both forms
                // give the same pattern in GetFilesFromDB.
                if (extension[0] != '.')
                {
                    extension = "." + extension;
                }
            }
            searchFilter.FileNamePart = fileNameTemplate;
            searchFilter.FileType = extension;
            searchFilter.FirstDate = firstDate;
            searchFilter.LastDate = lastDate;

            if (sizeKB == 0)
            {
                searchFilter.MinSize = minSize;
                searchFilter.MaxSize = maxSize;
            }
            else
            {
                // With SizeKB 100, "=" gives a range of 100 to 100, ">" gives 100 up to the
                // default maximum, and "<" gives the default minimum up to 99.
                switch (condition)
                {
                    case "=":
                        searchFilter.MinSize = sizeKB;
                        searchFilter.MaxSize = sizeKB;
                        break;

                    case ">":
                        searchFilter.MinSize = sizeKB;
                        searchFilter.MaxSize = maxSize;
                        break;

                    case "<":
                        searchFilter.MinSize = minSize;
                        searchFilter.MaxSize = sizeKB - 1;
                        break;

                    default:
                        // Any other condition, including the empty string used when Condition is
                        // null, throws; the caller maps this to InvalidInputParameters.
                        throw new InvalidCastException();
                }
            }
            return searchFilter;
        }

        private string[] GetFilesFromDB(string systemName, Filter searchFilter)
        {
            // Builds a LIKE pattern from the filter and queries the store for one account and
            // system. LastDate is pushed to 23:59:59 on the filter object the caller passed in, so
            // reusing one Filter for two calls would move it twice; GetRecoveryItemsForSystem
            // avoids this by passing a new Filter for its second query.
            string filter;

            // With the ".*" type the pattern is % + name + %, so the name may appear anywhere;
            // otherwise it is % + name + % + type, so the stored name must end with the extension
            // (for example "report" and ".txt" give "%report%.txt" before WrapedLike changes
            // either part).
            if (searchFilter.FileType == ".*")
            {
                filter = string.Format("%{0}%", DBManager.WrapedLike(searchFilter.FileNamePart));
            }
            else
            {
                filter = string.Format("%{0}%{1}", DBManager.WrapedLike(searchFilter.FileNamePart),
                    DBManager.WrapedLike(searchFilter.FileType));
            }

            // Add a day to the end date to get the value that user wants
            searchFilter.LastDate = searchFilter.LastDate.AddHours(23).AddMinutes(59).AddSeconds(59);

            // Filters by the account id, so only files belonging to the logged-in user are
            // returned.
            StringCollection filesList = RecoverDB.GetFilesForSystemFiltered(systemName, this.Account.id, searchFilter, filter);
            if (filesList.Count == 0)
            {
                return null;
            }

            // The collection is copied into a plain array because the COM-facing out parameter is
            // a string array.
            string[] recoveryItemList = new string[filesList.Count];
            filesList.CopyTo(recoveryItemList, 0);

            return recoveryItemList;
        }

        private FileVersion[] GetFileVersionsFromDB(string systemName, string filePath)
        {
            // Rows are read by fixed column names. A missing column or a value that will not parse
            // throws, and the public caller reports that as an error.
            // the path in the store's backslash form (off Windows a caller gives "/tmp/a.txt")
            DataTable fileList = RecoverDB.GetFileVersions(systemName, filePath.Replace(Path.DirectorySeparatorChar, '\\'), this.Account.id);
            // A null table is only traced and passed on as null, not treated as an error.
            if (fileList == null)
            {
                SysLog.Trace(TypeLog.Debug, "GetFileVersionFromDB(string systemName, string filePath)");
                return null;
            }

            // One FileVersion per row, in the order the store returns them; Int32.Parse,
            // DateTime.Parse and Int64.Parse use the current culture when reading the cell text.
            FileVersion[] fileVersions = new FileVersion[fileList.Rows.Count];
            for (int i = 0; i < fileList.Rows.Count; i++)
            {
                FileVersion file = new FileVersion();
                file.FileVersionID = Int32.Parse(fileList.Rows[i]["nVer"].ToString());
                file.VersionDate = DateTime.Parse(fileList.Rows[i]["tDateClient"].ToString());
                file.Size = Int64.Parse(fileList.Rows[i]["tSpace"].ToString());

                fileVersions[i] = file;
            }
            return fileVersions;
        }

        /// <summary>
        /// Queries the server once per requested file, converting the path separator to a backslash
        /// first. Lookups that return an empty string are skipped, so the result can be shorter
        /// than filesList; it is virtual so a subclass can supply the list another way.
        /// </summary>
        protected virtual StringCollection CreateFilesListFromDB(RecoveryFileInfo[] filesList)
        {
            StringCollection fileList = new StringCollection();

            foreach (RecoveryFileInfo info in filesList)
            {
                string fileName = info.FilePath.Replace(Path.DirectorySeparatorChar, '\\');
                string recoverySystemName = info.SystemName;
                int fileVersionID = info.FileVersionID;

                // The metadata lookup is keyed by the account's login name, whereas the listing
                // queries use the account id.
                string result = new Proxy().GetFileMetadataFromDatabase(Account.Login, recoverySystemName, fileName, fileVersionID);
                if (result != String.Empty)
                {
                    fileList.Add(result);
                }
            }
            return fileList;
        }

        /// <summary>
        /// Replaces recoveryProcessor with a processor for this account, file list, target path and
        /// path flag, using OverrideFileCallback to decide on existing files.
        /// </summary>
        protected virtual void CreateRecoveryProcessor(RecoveryFileInfo[] filesList, string recoveryPath, bool includeOriginalPath)
        {
            StringCollection fileList = CreateFilesListFromDB(filesList);
            this.recoveryProcessor = new RecoveryProcessor(this.Account, fileList, recoveryPath, includeOriginalPath, new OverrideCallback(OverrideFileCallback));
        }
        #endregion // Supplementary methods

        #region RecoveryProcessor delegates
        private void recoverProcess_RecoveryError(object sender, RecoveryErrorEventArgs args)
        {
            // The library error type is cast to the COM enum by its numeric value, so both enums
            // must keep the same values.
            OnRecoveryError((RecoveryErrorType)args.ErrorType, args.Message);
        }

        /// <summary>System event handler to transfer it as COM event.
        /// </summary>
        private void recoverProcess_RecoveryItemStart(object sender, RecoveryItemEventArgs args)
        {
            // Relays item start details, including the processed and total item counts, unchanged
            // to COM subscribers.
            OnRecoveryItemStart(args.Key, args.FileName, args.Version,
                                args.Size, args.DesignationFolder, args.ItemProcessed, args.ItemTotal);
        }

        /// <summary>System event handler to transfer it as COM event.
        /// </summary>
        private void recoverProcess_RecoveryItemSuccess(object sender, RecoveryItemEventArgs args)
        {
            // Same relay as the start handler, raised when an item has been recovered.
            OnRecoveryItemSuccess(args.Key, args.FileName, args.Version,
                                  args.Size, args.DesignationFolder, args.ItemProcessed, args.ItemTotal);
        }

        /// <summary>System event handler to transfer it as COM event.
        /// </summary>
        private void recoverProcess_RecoveryProgress(object sender, RecoveryProgressEventArgs args)
        {
            // Step and item type are cast by numeric value into the COM enums, and the byte and
            // step counts are passed on unchanged.
            OnRecoveryProgress((RecoveryProgressStep)args.Step, (RecoveryItemType)args.ItemType, args.ByteProcessed,
                               args.ByteTotal, args.StepProcessed, args.StepTotal);
        }

        /// <summary>System event handler to transfer it as COM event.
        /// </summary>
        private void recoverProcess_Finish(object sender, FinishRecoverEventArgs args)
        {
            // Raises Finish from within Run, before RecoverFilesOrFolders maps the returned result
            // to a ResultCode.
            OnFinish((RecoverResult)args.Result);
        }

        #endregion // RecoveryProcessor delegates
    }
}
