/*
 * Exposes a backup client's operations to COM hosts through one class that holds a single client
 * session object. Login replaces that session, and most public methods first check its
 * authenticated flag, so Login must succeed before they do any work. Each method then runs inside
 * a try block that maps outcomes and exceptions to a ResultCode and logs the call with its
 * arguments, masking passwords and answers. The work falls into several groups: online backup
 * figures and runs, account creation through a SOAP service, local backup sets stored as scheduled
 * tasks, schedule reading and writing through shared private helpers, protect-list edits, and
 * status-text lookup. The wizard methods set the thread culture and show modal forms, so they
 * block until the user closes the wizard.
 */
using System;
using System.IO;
using System.Data;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using SOSLibrary.SosClasses;
using SOSLibrary.RecoveryInfo;
using SOSLibrary.AuthenticationUser;
using LocalBackup;
using LanriVo;
using NordaRix;
using CyveTix;
using System.Windows.Forms;
using SOSLibrary.TaskSheduler;
using TaskScheduler;
using SStorageLib;
using System.Threading;
using WiseApi.WSCreateAccount;

namespace WiseApi
{
	/// <summary>
	/// This fixed GUID identifies the class to COM clients. Changing it breaks hosts that are
	/// already registered.
	/// </summary>
	[Guid ("E42AA20C-9801-40c9-8E18-FDB55CAB48F2")]
	public class WiseApi : IWiseApi
	{
		
		/// <summary>
		/// Until Login succeeds, this default instance is unauthenticated, so every guarded method
		/// returns UserNotAuthenticated.
		/// </summary>
		private RenroZo.ClientAPI _clientApi = new RenroZo.ClientAPI();

		#region CULTURE

		/// <summary>
		/// The wizard forms pick up their culture from the calling thread, so this must run before
		/// any form is built.
		/// </summary>
		private void SetCulture()
		{
			// UI culture chooses which localised resources the forms load, and CurrentCulture
			// governs how dates and numbers are formatted. Both are set only on the calling
			// thread. Other threads keep their own cultures.
			Thread.CurrentThread.CurrentUICulture = AppSettings.Culture;
			Thread.CurrentThread.CurrentCulture = AppSettings.SpecificCulture;
		}

		#endregion

		#region ONLINE BACKUP

		/// <summary>
		/// Reads the history table for the signed-in login, not the server. On every path other
		/// than Success the out value is left at DateTime.MinValue, so a caller should test the
		/// returned code before using the date.
		/// </summary>
		public ResultCode GetLastOnlineBackupTime(out DateTime lastBackupDate)
		{
			lastBackupDate = DateTime.MinValue;
			// The guard runs before the database is touched. Without a successful Login the
			// account login used in the query below is never read.
			if (!_clientApi.Authentificated)
			{
				SysLog.Trace(TypeLog.SysLog, "GetLastOnlineBackupTime(out DateTime lastBackupDate={0}) = ResultCode.UserNotAuthenticated", lastBackupDate);
				return ResultCode.UserNotAuthenticated;
			}

			try
			{
                // The newest completed backup comes first because of the DESC ordering, so row 0
                // holds the latest completion time. Only rows for the signed-in login are counted.
                DataTable table = DBManager.GetDataTable("select dCompleted from tbl_historymaster where tStatus = 'Complete' AND tUsername = ? ORDER BY dCompleted DESC", _clientApi.Account.Login);
				// A null table and an empty table are kept apart. Null means the query itself gave
				// nothing back and is reported as GeneralError. Zero rows means the user simply
				// has no completed backups yet.
				if (table == null)
				{
					SysLog.Trace(TypeLog.SysLog, "GetLastOnlineBackupTime(out DateTime lastBackupDate={0}) = ResultCode.GeneralError (tbl_historymaster == null)", lastBackupDate);
					return ResultCode.GeneralError;
				}
				if (table.Rows.Count == 0)
				{
					SysLog.Trace(TypeLog.SysLog, "GetLastOnlineBackupTime(out DateTime lastBackupDate={0}) = ResultCode.NoBackupsWerePerformed", lastBackupDate);    
					return ResultCode.NoBackupsWerePerformed;
				}
				// This cast assumes dCompleted is never null on a completed row. A DBNull value
				// throws, and the catch reports it as GeneralError.
				lastBackupDate = (DateTime)table.Rows[0][0];
				SysLog.Trace(TypeLog.SysLog,"GetLastOnlineBackupTime(out DateTime lastBackupDate={0}) = ResultCode.Success", lastBackupDate);    
				return ResultCode.Success;
			}
			catch (Exception ex)
			{
				SysLog.LogError(TypeLog.SysLog,ex,"GetLastOnlineBackupTime(out DateTime lastBackupDate={0}) = ResultCode.GeneralError", lastBackupDate);    
				return ResultCode.GeneralError;
			}
		}

		/// <summary>
		/// Both out values start as sentinels, -1 bytes and MinValue. On the never-finished path
		/// atDate may already hold whatever GetLastRecoveryDate wrote, while storageUsedBytes stays
		/// at -1.
		/// </summary>
		public ResultCode GetTotalOnlineStorageUsedInBytes(out long storageUsedBytes, out DateTime atDate)
		{
			storageUsedBytes = -1;
			atDate = DateTime.MinValue;

			if (!_clientApi.Authentificated)
			{
				SysLog.Trace(TypeLog.SysLog, "GetTotalOnlineStorageUsedInBytes(out long storageUsedBytes = {0}, out DateTime atDate = {1}) = ResultCode.UserNotAuthenticated", storageUsedBytes, atDate);
				return ResultCode.UserNotAuthenticated;
			}

			try
			{
                // The recovery data must be loaded for the current account before its last
                // recovery date can be asked for. That is why Load comes first.
                RecoveryMax recoveryMax = new RecoveryMax();
                recoveryMax.Load(_clientApi.Account);
                // A true result from GetLastRecoveryDate is treated as "no finished refresh". In
                // that case the storage figure is not read and stays at -1.
                if (recoveryMax.GetLastRecoveryDate(out atDate))
                {
                    SysLog.Trace(TypeLog.SysLog, "GetTotalOnlineStorageUsedInBytes(out long storageUsedBytes = {0}, out DateTime atDate = {1}) = ResultCode.RefreshRecoveryDataNeverSuccessfulFinished", storageUsedBytes, atDate);
                    return ResultCode.RefreshRecoveryDataNeverSuccessfulFinished;
                }

                // atDate keeps the last recovery date read above, so the caller gets the time the
                // storage figure refers to.
                storageUsedBytes = RecoverDB.GetTotalOnlineStorageUsedInBytes(_clientApi.Account);
				SysLog.Trace(TypeLog.SysLog, "GetTotalOnlineStorageUsedInBytes(out long storageUsedBytes = {0}, out DateTime atDate = {1}) = ResultCode.Success", storageUsedBytes, atDate);
				return ResultCode.Success;
			}
			catch (Exception ex)
			{
				SysLog.LogError(TypeLog.SysLog,ex,"GetTotalOnlineStorageUsedInBytes(out long storageUsedBytes = {0}, out DateTime atDate = {1}) = ResultCode.GeneralError", storageUsedBytes, atDate);
				return ResultCode.GeneralError;
			}
		}

		/// <summary>
		/// The total comes from the account object the session already holds, so no database or
		/// service query is made here. The out value stays -1 when the user is not authenticated or
		/// an exception is thrown.
		/// </summary>
		public ResultCode GetTotalOnlineStorageInBytes(out long storageBytes) 
		{
			storageBytes = -1;
			if (!_clientApi.Authentificated)
			{
				SysLog.Log(TypeLog.SysLog, "GetTotalOnlineStorageInBytes(out long storageBytes={0}) = ResultCode.UserNotAuthenticated", storageBytes);
				return ResultCode.UserNotAuthenticated;
			}

			try
			{
				// The available space is kept in KB. Multiplying by the long 1024L keeps the
				// product in 64 bits, so 2,000,000 KB gives 2,048,000,000 bytes without overflow.
				storageBytes = _clientApi.Account.AvialableSpaceInKb * 1024L;
				SysLog.Log(TypeLog.SysLog, "GetTotalOnlineStorageInBytes(out long storageBytes={0}) = ResultCode.Success", storageBytes);
				return ResultCode.Success;
			}
			catch (Exception ex) 
			{
				SysLog.LogError(TypeLog.SysLog, ex, "GetTotalOnlineStorageInBytes(out long storageBytes={0}) = ResultCode.Success", storageBytes);
				return ResultCode.GeneralError;
			}
		}

		/// <summary>
		/// The byte counts from this method and GetTotalOnlineStorageInBytes match the two
		/// arguments of ShowOnlineExceededMessage. That lets a host compare protected size with
		/// available space.
		/// </summary>
		public ResultCode GetTotalOnlineProtectedInBytes(out long protectedBytes)
		{
			protectedBytes = -1;
			if (!_clientApi.Authentificated)
			{
				SysLog.Log(TypeLog.SysLog, "GetTotalOnlineProtectedInBytes(out long protectedBytes={0}) = ResultCode.UserNotAuthenticated", protectedBytes);
				return ResultCode.UserNotAuthenticated;
			}

			try 
			{
				// The protected size is computed locally from the current file and folder lists,
				// not read from the server.
				System.Collections.Specialized.StringCollection protectFile = ProtectListsService.GetProtectFiles(_clientApi.Account.Login);
				System.Collections.Specialized.StringCollection protectFolder = ProtectListsService.GetProtectFolders(_clientApi.Account.Login);
				// FSCacheProcess takes the folder list first and the file list second. This is the
				// reverse of the file-then-folder order AddToProtectLists uses further down.
				PrinoVik.FSProviders.FSCacheProcess fSCacheProcess = new PrinoVik.FSProviders.FSCacheProcess(protectFolder,protectFile);
				// Calc returns the total for every listed folder and file of this login. An
				// exception while walking them is caught below and reported as GeneralError, with
				// protectedBytes left at -1.
				protectedBytes = fSCacheProcess.Calc();

				SysLog.Log(TypeLog.SysLog, "GetTotalOnlineProtectedInBytes(out long protectedBytes={0}) = ResultCode.Success", protectedBytes);
				return ResultCode.Success;
			}
			catch (Exception ex) 
			{
				SysLog.LogError(TypeLog.SysLog, ex, "GetTotalOnlineProtectedInBytes(out long protectedBytes={0}) = ResultCode.Success", protectedBytes);
				return ResultCode.GeneralError;
			}
		}

		/// <summary>
		/// Example: protectedBytes 5,000,000,000 and availableInBytes 2,048,000,000 shows the
		/// message, because 2,048,000,000 &lt; 5,000,000,000. With both at 2,048,000,000 nothing is
		/// shown and Success is still returned.
		/// </summary>
		public ResultCode ShowOnlineExceededMessage(long protectedBytes, long availableInBytes)
		{
			if (!_clientApi.Authentificated)
			{
				SysLog.Log(TypeLog.SysLog, "ShowOnlineExceededMessage(long protectedBytes={0}, long availableInBytes={1}) = ResultCode.UserNotAuthenticated", protectedBytes, availableInBytes);
				return ResultCode.UserNotAuthenticated;
			}

			try
			{
				// The message is shown only when the protected data is larger than the available
				// space. Equal values count as fitting. The method returns Success whether or not
				// the message was shown.
				if (availableInBytes < protectedBytes)
				{
					// The message object is built from the current account. ShowExceeded receives
					// the available size before the protected size, which is the opposite of this
					// method's parameter order.
					MessageWithUpgrateLink messageWithUpgrateLink = new MessageWithUpgrateLink(_clientApi.Account);
					messageWithUpgrateLink.ShowExceeded(null,availableInBytes,protectedBytes);
				}

				SysLog.Log(TypeLog.SysLog, "ShowOnlineExceededMessage(long protectedBytes={0}, long availableInBytes={1}) = ResultCode.Success", protectedBytes, availableInBytes);
				return ResultCode.Success;
			}
			catch (Exception ex)
			{
				SysLog.LogError(TypeLog.SysLog, ex, "ShowOnlineExceededMessage(long protectedBytes={0}, long availableInBytes={1}) = ResultCode.Success", protectedBytes, availableInBytes);
				return ResultCode.GeneralError;
			}
		}

		/// <summary>
		/// Starts the upload agent for the signed-in login in Normal mode. It maps the four known
		/// run results one-to-one onto ResultCode values. A backup already in progress is reported
		/// as BackupAlreadyRunning rather than as an error.
		/// </summary>
		public ResultCode BackupNowOnline() 
		{
			if (!_clientApi.Authentificated)
			{
				SysLog.Log(TypeLog.SysLog, "BackupNowOnline() = ResultCode.UserNotAuthenticated");
				return ResultCode.UserNotAuthenticated;
			}

			try
			{
                // The agent is started under the session's login. A different login passed to
                // Login before this call starts a different user's agent.
                TaskService.SOSUARunResult result = TaskService.StartSOSUA(_clientApi.Account.Login, TaskService.SOSUARunMode.Normal);

                switch (result)
				{
                    case TaskService.SOSUARunResult.Success:
						SysLog.Log(TypeLog.SysLog, "BackupNowOnline() = ResultCode.Success");
						return ResultCode.Success;
                    case TaskService.SOSUARunResult.SOSUploadagentNotFound:
						SysLog.Log(TypeLog.SysLog, "BackupNowOnline() = ResultCode.SOSUploadagentNotFound");
						return ResultCode.SOSUploadagentNotFound;
                    case TaskService.SOSUARunResult.AlreadySOSUAIsRunning:
						SysLog.Log(TypeLog.SysLog, "BackupNowOnline() = ResultCode.BackupAlreadyRunning");
						return ResultCode.BackupAlreadyRunning;
                    case TaskService.SOSUARunResult.SOSUADeleteTemporaryFilesError:
						SysLog.Log(TypeLog.SysLog, "BackupNowOnline() = ResultCode.CannotDeleteTemporaryFiles");
						return ResultCode.CannotDeleteTemporaryFiles;
				}
				// Any run result not listed above throws here and is reported as GeneralError.
				throw new NotSupportedException();
			}
			catch (Exception ex)
			{
				SysLog.LogError(TypeLog.SysLog, ex, "BackupNowOnline() = ResultCode.GeneralError");
				return ResultCode.GeneralError;
			}
		}

		/// <summary>
		/// The check is on whether the upload agent process is running at all. ProcessManager is
		/// given no login here, so this code does not narrow the answer to the signed-in user.
		/// </summary>
		public ResultCode GetOnlineBackupStatus(out BackupStatus status)
		{
			// The default is BackupNotRunning. The out value is therefore defined on every return,
			// including UserNotAuthenticated and GeneralError, and callers must look at the return
			// code to tell a real "not running" from a failure.
			status = BackupStatus.BackupNotRunning;
			if (!_clientApi.Authentificated)
			{
				// The status methods return without writing a log entry, unlike the other public
				// methods.
				return ResultCode.UserNotAuthenticated;
			}
			
			try 
			{
				if (ProcessManager.IsSOSUARunning())
				{
					status = BackupStatus.BackupIsRunning;
				}
				else
				{
					status = BackupStatus.BackupNotRunning;
				}
				return ResultCode.Success;
			}
			catch (Exception ex)
			{
				SysLog.LogError(TypeLog.SysLog, ex, "Exception occured while running GetOnlineBackupStatus()");
				return ResultCode.GeneralError;
			}
		}

		#endregion

		#region GLOBAL

		/// <summary>
		/// Authenticates through the session object and turns each LoginResult into a ResultCode.
		/// Every other guarded method in this class depends on the Authentificated flag that this
		/// call leaves set or cleared.
		/// </summary>
		public ResultCode Login(string username, string password)
		{
            // This first call sits outside the try block, so an exception it raises goes straight
            // to the COM caller instead of becoming GeneralError.
            LanriVo.Services.FW11_GDI_BugFix();
			try
			{
				// A fresh client object replaces the old one on every login. Any failed attempt
				// therefore leaves the API unauthenticated, even after an earlier successful
				// login.
				_clientApi = new RenroZo.ClientAPI();		
				// Log lines write "***" in place of the password, so the password never reaches
				// the log.
				LoginResult loginResult = _clientApi.Login(username, password);
				switch (loginResult)
				{
					case LoginResult.LoginFailedNoAccess:
						// The log text says UserNotAuthenticated, but the value returned is
						// LoginDisabled.
						SysLog.Log(TypeLog.SysLog, "Login(string username = {0}, string password = {1}) = ResultCode.UserNotAuthenticated", username, "***");
						return ResultCode.LoginDisabled;
					case LoginResult.LoginFailedExpired:
						SysLog.Log(TypeLog.SysLog, "Login(string username = {0}, string password = {1}) = ResultCode.LoginExpired", username, "***");
						return ResultCode.LoginExpired;
					case LoginResult.NoInternetConnection:
						SysLog.Log(TypeLog.SysLog, "Login(string username = {0}, string password = {1}) = ResultCode.NoInternetConnection", username, "***");
						return ResultCode.NoInternetConnection;
					case LoginResult.Successfull:
						SysLog.Log(TypeLog.SysLog, "Login(string username = {0}, string password = {1}) = ResultCode.Success", username, "***");
						return ResultCode.Success;
					// An invalid password, a server error and an unknown error all collapse into
					// LoginServerError. Only WrongUserORPwd is reported as a credential problem.
					case LoginResult.UserPasswordInvalid:
					case LoginResult.ServerError:
					case LoginResult.UnkownError:
						SysLog.Log(TypeLog.SysLog, "Login(string username = {0}, string password = {1}) = ResultCode.LoginServerError", username, "***");
						return ResultCode.LoginServerError;
					case LoginResult.WrongUserORPwd:
						SysLog.Log(TypeLog.SysLog, "Login(string username = {0}, string password = {1}) = ResultCode.LoginWrongLoginOrPassword", username, "***");
						return ResultCode.LoginWrongLoginOrPassword;
				}
				// This is reached only for a LoginResult not listed above. The catch below turns
				// it into GeneralError.
				throw new NotSupportedException();
			}
			catch (Exception ex)
			{
				SysLog.LogError(TypeLog.SysLog, ex, "Login(string username = {0}, string password = {1}) = ResultCode.GeneralError", username, "***");
				return ResultCode.GeneralError;
			}
		}

		#endregion

		#region GLOBAL REGISTER

        /// <summary>
        /// The credentials come from the application settings and are attached to every
        /// account-creation call.
        /// </summary>
        private AuthHeader GetAuthHeader()
        {
            // A new header is built for each account-creation call, so later changes to the SOAP
            // credentials in AppSettings take effect on the next call.
            AuthHeader header = new AuthHeader();
            header.UserName = AppSettings.SoapUserName;
            header.Password = AppSettings.SoapPassword;
            // Every SOAP request carries this fixed IP address in its auth header instead of the
            // client's own.
            header.IpAddress = "192.168.0.0";
            return header;
        }

        /// <summary>
        /// Has no authentication guard, so it can be called before any Login. The flow is to build
        /// the proxy with the auth header, check the partner URL, call the service, and convert the
        /// server's ReturnCode. InvalidOperationException from the call gives
        /// UnknownServerResponse, CorruptedConfigurationException gives ConfigurationError, and any
        /// other exception gives GeneralError.
        /// </summary>
        public ResultCode CreateNonUltraSafeAccount(string firstName,
            string userName,
            string password,
            string emailID,
            string customerTypeCode,
            int paymentPlanID,
            string secretQuestion,
            string answer,
            string licenseKey
            )
        {
            try
            {
                AccountManagementService manager = new AccountManagementService();
                manager.AuthHeaderValue = GetAuthHeader();

                // The URL is checked only after the service proxy has been built. A missing URL
                // returns ConfigurationError before any network call is made.
                if (AppSettings.UrlPartnerCreateAccount == null)
                {
                    SysLog.Log(TypeLog.SysLog, "CreateNonUltraSafeAccount(string firstName={0}, string userName={1}, string password={2}, string emailID={3}, string customerTypeCode={4}, int paymentPlanID={5}, string secretQuestion={6}, string answer={7}, string licenseKey={8}) = ResultCode.ConfigurationError", 
                        firstName,userName,"***",emailID,customerTypeCode,paymentPlanID,secretQuestion,"***",licenseKey );
                    return ResultCode.ConfigurationError;
                }
                manager.Url = AppSettings.UrlPartnerCreateAccount;
                ReturnCode result;
                // Only InvalidOperationException is caught at this level, and it is treated as a
                // reply the client could not use. Network and other exceptions pass to the outer
                // catches.
                try
                {
                    result = manager.CreateNonUltraSafeAccountForPartner(
                        firstName,
                        userName,
                        password,
                        emailID,
                        customerTypeCode,
                        paymentPlanID,
                        secretQuestion,
                        answer,
                        licenseKey
                        );
                    // The raw server code is traced before conversion. When a result looks wrong,
                    // the log holds both the server value and the mapped ResultCode.
                    SysLog.Trace(result.ToString());
                }
                catch (System.InvalidOperationException ex)
                {
                    SysLog.LogError(TypeLog.SysLog, ex, "CreateNonUltraSafeAccount(string firstName={0}, string userName={1}, string password={2}, string emailID={3}, string customerTypeCode={4}, int paymentPlanID={5}, string secretQuestion={6}, string answer={7}, string licenseKey={8}) = ResultCode.UnknownServerResponse",
                        firstName, userName, "***", emailID, customerTypeCode, paymentPlanID, secretQuestion, "***", licenseKey);
                    return ResultCode.UnknownServerResponse;
                }

                // The conversion covers the three named server codes and maps the rest
                // arithmetically. The value returned to the host can therefore be any number in
                // the 1100 block.
                ResultCode resultCode = ReturnCodeToResultCode(result); 
                SysLog.Trace(TypeLog.SysLog, "CreateNonUltraSafeAccountForPartner = {0} = (int){1}", resultCode, (int)resultCode);
                SysLog.Log(TypeLog.SysLog, "CreateNonUltraSafeAccount(string firstName={0}, string userName={1}, string password={2}, string emailID={3}, string customerTypeCode={4}, int paymentPlanID={5}, string secretQuestion={6}, string answer={7}, string licenseKey={8}) = {9}", 
                    firstName,userName,"***",emailID,customerTypeCode,paymentPlanID,secretQuestion,"***",licenseKey, resultCode);
                return resultCode;
            }
            catch (CorruptedConfigurationException ex)
            {
                SysLog.LogError(TypeLog.SysLog, ex,  "CreateNonUltraSafeAccount(string firstName={0}, string userName={1}, string password={2}, string emailID={3}, string customerTypeCode={4}, int paymentPlanID={5}, string secretQuestion={6}, string answer={7}, string licenseKey={8}) = ResultCode.ConfigurationError",
                    firstName,userName,"***",emailID,customerTypeCode,paymentPlanID,secretQuestion,"***",licenseKey );
                return ResultCode.ConfigurationError;
            }
            catch (Exception ex)
            {
                SysLog.LogError(TypeLog.SysLog, ex, "CreateNonUltraSafeAccount(string firstName={0}, string userName={1}, string password={2}, string emailID={3}, string customerTypeCode={4}, int paymentPlanID={5}, string secretQuestion={6}, string answer={7}, string licenseKey={8}) = ResultCode.GeneralError",
                    firstName,userName,"***",emailID,customerTypeCode,paymentPlanID,secretQuestion,"***",licenseKey );
                return ResultCode.GeneralError;
            }
        }


        /// <summary>
        /// Same steps as CreateNonUltraSafeAccount, with localeCode passed through to the service's
        /// international call. localeCode is not written to any of this method's log lines.
        /// </summary>
        public ResultCode CreateInternationalNonUltraSafeAccount(string firstName,
            string userName,
            string password,
            string emailID,
            string customerTypeCode,
            int paymentPlanID,
            string secretQuestion,
            string answer,
            string licenseKey,
            string localeCode
            )
        {
            try
            {
                AccountManagementService manager = new AccountManagementService();
                manager.AuthHeaderValue = GetAuthHeader();
                if (AppSettings.UrlPartnerCreateAccount == null)
                {
                    SysLog.Log(TypeLog.SysLog, "CreateInternationalNonUltraSafeAccount(string firstName={0}, string userName={1}, string password={2}, string emailID={3}, string customerTypeCode={4}, int paymentPlanID={5}, string secretQuestion={6}, string answer={7}, string licenseKey={8}) = ResultCode.ConfigurationError",
                        firstName, userName, "***", emailID, customerTypeCode, paymentPlanID, secretQuestion, "***", licenseKey);
                    return ResultCode.ConfigurationError;
                }
                manager.Url = AppSettings.UrlPartnerCreateAccount;
                ReturnCode result;
                try
                {
                    // The argument order must match the proxy method exactly. These are all
                    // strings or an int, so a swapped pair would still compile.
                    result = manager.CreateInternationalNonUltraSafeAccountForPartner(
                        firstName,
                        userName,
                        password,
                        emailID,
                        customerTypeCode,
                        paymentPlanID,
                        secretQuestion,
                        answer,
                        licenseKey,
                        localeCode
                        );
                }
                catch (System.InvalidOperationException ex)
                {
                    SysLog.LogError(TypeLog.SysLog, ex, "CreateInternationalNonUltraSafeAccount(string firstName={0}, string userName={1}, string password={2}, string emailID={3}, string customerTypeCode={4}, int paymentPlanID={5}, string secretQuestion={6}, string answer={7}, string licenseKey={8}) = ResultCode.UnknownServerResponse",
                        firstName, userName, "***", emailID, customerTypeCode, paymentPlanID, secretQuestion, "***", licenseKey);
                    return ResultCode.UnknownServerResponse;
                }

                ResultCode resultCode = ReturnCodeToResultCode(result);
                SysLog.Trace(TypeLog.SysLog, "CreateInternationalNonUltraSafeAccountForPartner = {0} = (int){1}", resultCode, (int)resultCode);
                SysLog.Log(TypeLog.SysLog, "CreateInternationalNonUltraSafeAccount(string firstName={0}, string userName={1}, string password={2}, string emailID={3}, string customerTypeCode={4}, int paymentPlanID={5}, string secretQuestion={6}, string answer={7}, string licenseKey={8}) = {9}",
                    firstName, userName, "***", emailID, customerTypeCode, paymentPlanID, secretQuestion, "***", licenseKey, resultCode);
                return resultCode;
            }
            catch (CorruptedConfigurationException ex)
            {
                SysLog.LogError(TypeLog.SysLog, ex, "CreateInternationalNonUltraSafeAccount(string firstName={0}, string userName={1}, string password={2}, string emailID={3}, string customerTypeCode={4}, int paymentPlanID={5}, string secretQuestion={6}, string answer={7}, string licenseKey={8}) = ResultCode.ConfigurationError",
                    firstName, userName, "***", emailID, customerTypeCode, paymentPlanID, secretQuestion, "***", licenseKey);
                return ResultCode.ConfigurationError;
            }
            catch (Exception ex)
            {
                SysLog.LogError(TypeLog.SysLog, ex, "CreateInternationalNonUltraSafeAccount(string firstName={0}, string userName={1}, string password={2}, string emailID={3}, string customerTypeCode={4}, int paymentPlanID={5}, string secretQuestion={6}, string answer={7}, string licenseKey={8}) = ResultCode.GeneralError",
                    firstName, userName, "***", emailID, customerTypeCode, paymentPlanID, secretQuestion, "***", licenseKey);
                return ResultCode.GeneralError;
            }
        }

        /// <summary>
        /// Shared by all four account-creation methods to turn the server's ReturnCode into the
        /// ResultCode returned to the host. Success, GeneralError and InvalidInputParameters map by
        /// name, whatever their numbers are.
        /// </summary>
        private ResultCode ReturnCodeToResultCode(ReturnCode serverCode)
        {
            switch (serverCode)
            {
                case ReturnCode.Success: return ResultCode.Success;
                case ReturnCode.GeneralError: return ResultCode.GeneralError;
                case ReturnCode.InvalidInputParameters: return ResultCode.InvalidInputParameters;
                default:
                    // shift is the server code's plain integer value. Both branches below add it
                    // to 1100 and adjust it by one or by two.
                    int shift = (int)serverCode;
                    // Server codes beyond the three named ones map into a block that starts at
                    // 1100. Below 16 the offset is code-1, so code 5 gives 1104. From 16 up it is
                    // code-2, so code 16 gives 1114 and code 17 gives 1115. The extra shift makes
                    // server codes 15 and 16 both map to 1114. Any change to either enum must keep
                    // the two numberings in step.
                    if (shift < 16)  return (ResultCode)(1100L + shift - 1);
                    // Nothing checks that the computed number is a defined ResultCode member. An
                    // unexpected server code comes back as a bare number, which GetStatusMessage
                    // then reports as ErrorCodeNotFound.
                    return (ResultCode)(1100L + shift - 2);
            }

        }

        /// <summary>
        /// Creates an account without the secret question and answer. Unlike the two non-UltraSafe
        /// methods, it has no separate catch for CorruptedConfigurationException, so such an
        /// exception thrown inside the try ends as GeneralError.
        /// </summary>
        public ResultCode CreateUltraSafeAccount(string firstName,
            string userName,
            string password,
            string emailID,
            string customerTypeCode,
            int paymentPlanID,
            string licenseKey
            )
        {
            try
            {
                AccountManagementService manager = new AccountManagementService();
                manager.AuthHeaderValue = GetAuthHeader();
                if (AppSettings.UrlPartnerCreateAccount == null)
                {
                    SysLog.Log(TypeLog.SysLog, "CreateUltraSafeAccount(string firstName={0}, string userName={1}, string password={2}, string emailID={3}, string customerTypeCode={4}, int paymentPlanID={5}, string licenseKey={6}) = ResultCode.ConfigurationError",
                        firstName, userName, "***", emailID, customerTypeCode, paymentPlanID, licenseKey);
                    return ResultCode.ConfigurationError;
                }
                manager.Url = AppSettings.UrlPartnerCreateAccount;
                ReturnCode result;
                try
                {
                    // No trace of the raw server code is written here, unlike
                    // CreateNonUltraSafeAccount. Only the mapped result reaches the log.
                    result = manager.CreateAccountForPartner(
                        firstName,
                        userName,
                        password,
                        emailID,
                        customerTypeCode,
                        paymentPlanID,
                        licenseKey
                        );
                }
                catch (System.InvalidOperationException ex)
                {
                    SysLog.LogError(TypeLog.SysLog, ex, "CreateUltraSafeAccount(string firstName={0}, string userName={1}, string password={2}, string emailID={3}, string customerTypeCode={4}, int paymentPlanID={5}, string licenseKey={6}) = ResultCode.UnknownServerResponse",
                        firstName, userName, "***", emailID, customerTypeCode, paymentPlanID, licenseKey);
                    return ResultCode.UnknownServerResponse;
                }

                ResultCode resultCode = ReturnCodeToResultCode(result);
                SysLog.Log(TypeLog.SysLog, "CreateUltraSafeAccount(string firstName={0}, string userName={1}, string password={2}, string emailID={3}, string customerTypeCode={4}, int paymentPlanID={5}, string licenseKey={6}) = {7}",
                    firstName, userName, "***", emailID, customerTypeCode, paymentPlanID, licenseKey, resultCode);
                return resultCode;
            }
            catch (Exception ex)
            {
                SysLog.LogError(TypeLog.SysLog, ex, "CreateUltraSafeAccount(string firstName={0}, string userName={1}, string password={2}, string emailID={3}, string customerTypeCode={4}, int paymentPlanID={5}, string licenseKey={6}) = ResultCode.GeneralError",
                    firstName, userName, "***", emailID, customerTypeCode, paymentPlanID, licenseKey);
                return ResultCode.GeneralError;
            }
        }

        /// <summary>
        /// The international form of CreateUltraSafeAccount. localeCode goes to the service as the
        /// last argument. The same two catches apply, so configuration failures also end as
        /// GeneralError.
        /// </summary>
        public ResultCode CreateInternationalUltraSafeAccount(string firstName,
            string userName,
            string password,
            string emailID,
            string customerTypeCode,
            int paymentPlanID,
            string licenseKey,
            string localeCode
            )
        {
            try
            {
                AccountManagementService manager = new AccountManagementService();
                manager.AuthHeaderValue = GetAuthHeader();
                if (AppSettings.UrlPartnerCreateAccount == null)
                {
                    SysLog.Log(TypeLog.SysLog, "CreateInternationalUltraSafeAccount(string firstName={0}, string userName={1}, string password={2}, string emailID={3}, string customerTypeCode={4}, int paymentPlanID={5}, string licenseKey={6}) = ResultCode.ConfigurationError",
                        firstName, userName, "***", emailID, customerTypeCode, paymentPlanID, licenseKey);
                    return ResultCode.ConfigurationError;
                }
                manager.Url = AppSettings.UrlPartnerCreateAccount;

                ReturnCode result;
                try
                {
                    result = manager.CreateInternationalAccountForPartner(
                        firstName,
                        userName,
                        password,
                        emailID,
                        customerTypeCode,
                        paymentPlanID,
                        licenseKey,
                        localeCode
                        );
                }
                catch (System.InvalidOperationException ex)
                {
                    SysLog.LogError(TypeLog.SysLog, ex, "CreateInternationalUltraSafeAccount(string firstName={0}, string userName={1}, string password={2}, string emailID={3}, string customerTypeCode={4}, int paymentPlanID={5}, string licenseKey={6}) = ResultCode.UnknownServerResponse",
                        firstName, userName, "***", emailID, customerTypeCode, paymentPlanID, licenseKey);
                    return ResultCode.UnknownServerResponse;
                }
                ResultCode resultCode = ReturnCodeToResultCode(result);
                SysLog.Log(TypeLog.SysLog, "CreateInternationalUltraSafeAccount(string firstName={0}, string userName={1}, string password={2}, string emailID={3}, string customerTypeCode={4}, int paymentPlanID={5}, string licenseKey={6}) = {7}",
                    firstName, userName, "***", emailID, customerTypeCode, paymentPlanID, licenseKey, resultCode);
                return resultCode;
            }
            catch (Exception ex)
            {
                // The log text carries the non-international method name.
                SysLog.LogError(TypeLog.SysLog, ex, "CreateUltraSafeAccount(string firstName={0}, string userName={1}, string password={2}, string emailID={3}, string customerTypeCode={4}, int paymentPlanID={5}, string licenseKey={6}) = ResultCode.GeneralError",
                    firstName, userName, "***", emailID, customerTypeCode, paymentPlanID, licenseKey);
                return ResultCode.GeneralError;
            }
        }


		#endregion

		#region LOCAL BACKUP

		/// <summary>
		/// The out array is never null. It has zero entries when the user is not authenticated or
		/// an exception occurs, and one entry per task otherwise.
		/// </summary>
		public ResultCode EnumerateLocalBackupSets(out string[] localBackupSets)
		{
			if (!_clientApi.Authentificated)
			{
				localBackupSets = new string[0];
				SysLog.Log(TypeLog.SysLog, "EnumerateLocalBackupSets(out string[{0}] localBackupSets=[{1}]) = ResultCode.UserNotAuthenticated", localBackupSets.Length, string.Join(", ",localBackupSets));
				return ResultCode.UserNotAuthenticated;
			}
			
			try 
			{
				TaskCollection tasks = TaskService.GetTasksLocalBackup();
				// The names come from every local-backup task the task service returns. The list
				// is not filtered by the signed-in user.
				localBackupSets = new string[tasks.Count];
				for (int i = 0; i < tasks.Count; i++)
				{
					// Each name is the scheduled task's name, and that name is the backupSetID the
					// other local-backup methods look up with GetScheduledTaskByName.
					localBackupSets[i] = tasks[i].Name;
				}

				SysLog.Log(TypeLog.SysLog, "EnumerateLocalBackupSets(out string[{0}] localBackupSets=[{1}]) = ResultCode.Success", localBackupSets.Length, string.Join(", ", localBackupSets));
				return ResultCode.Success;
			}
			catch (Exception ex)
			{
				localBackupSets = new string[0];
				SysLog.LogError(TypeLog.SysLog, ex, "EnumerateLocalBackupSets(out string[{0}] localBackupSets=[{1}]) = ResultCode.GeneralError", localBackupSets.Length, string.Join(", ", localBackupSets));
				return ResultCode.GeneralError;
			}
		}

		/// <summary>
		/// With a null ID the wizard creates a new set. With an ID it edits that set only after the
		/// task, its file and the file's busy state have all been checked. Only FinishResult.Finish
		/// is reported as Success.
		/// </summary>
		public ResultCode LaunchLocalBackupWizard(string backupSetID, string titleText)
		{
			if (!_clientApi.Authentificated)
			{
			    SysLog.Log(TypeLog.SysLog, "LaunchLocalBackupWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.UserNotAuthenticated", backupSetID, titleText);
				return ResultCode.UserNotAuthenticated;
			}

			try 
			{
				// Runs before the form is constructed so the form picks up the configured culture.
				SetCulture();
				
				LocalBackupStepForm lbp = new LocalBackupStepForm();
				lbp.TitleText = titleText;
				lbp.StartPosition = FormStartPosition.CenterScreen;
				// A null set ID opens a new backup set. A non-null ID edits an existing set, and
				// that requires its schedule task and backup file.
				if (backupSetID == null)
				{
					lbp.LoadBackupUI();
				}
				else 
				{
					// The backupSetID is used directly as the scheduled task's name. An unknown
					// name returns ScheduleNotExist before the wizard is shown.
					Task localBackupTask = ScheduleOperations.GetScheduledTaskByName(backupSetID);
					if (localBackupTask == null)
					{
						SysLog.Log(TypeLog.SysLog, "LaunchLocalBackupWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.ScheduleNotExist", backupSetID, titleText);
						return ResultCode.ScheduleNotExist;
					}
					
					string backupSetName;
					string selectedFilePath;
					// The backup file path is stored inside the scheduled task's parameters. It is
					// recovered here rather than kept anywhere else.
					LocalBackupContainer.ParseSchedulerArguments(localBackupTask.Parameters, out backupSetName, out selectedFilePath);
					// The existence check comes before the busy check. A deleted file is reported
					// as FileNotExist and never reaches IsFileBusy.
					if (!File.Exists(selectedFilePath))
					{
						SysLog.Log(TypeLog.SysLog, "LaunchLocalBackupWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.FileNotExist", backupSetID, titleText);
						return ResultCode.FileNotExist;
					}

                    // A file in use by a running backup is refused before the edit UI opens.
                    if (LocalBackupService.IsFileBusy(selectedFilePath))
                    {
                        SysLog.Log(TypeLog.SysLog, "LaunchLocalBackupWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.BackupSetFileIsBusy", backupSetID, titleText);
                        return ResultCode.BackupSetFileIsBusy;
                    }

					// A false result means the wizard itself declined to load the set. The method
					// returns without showing the dialog.
					if (!lbp.LoadEditBackupSet(localBackupTask, selectedFilePath))
					{
						// This return writes no log entry.
						return ResultCode.UserCancelled; //Was canceled on wizard level.
					}	
				}

				// ShowDialog blocks until the form closes. FinishResult is only meaningful after
				// it returns, which is why the switch follows it.
				lbp.ShowDialog();
				switch (lbp.FinishResult)
				{
					case FinishResult.Finish:
						SysLog.Log(TypeLog.SysLog, "LaunchLocalBackupWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.Success", backupSetID, titleText);
						return ResultCode.Success;
					case FinishResult.Cancel:
					// FinishAndView counts as a cancel for the caller. Only a plain Finish reports
					// Success.
					case FinishResult.FinishAndView:
					case FinishResult.FormCancel:
						SysLog.Log(TypeLog.SysLog, "LaunchLocalBackupWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.UserCancelled", backupSetID, titleText);
						return ResultCode.UserCancelled;
				}
				// This throw is reached only for an unlisted FinishResult. The catch turns it into
				// GeneralError.
				throw new NotSupportedException();
			}
			catch(Exception ex)
			{
				// This log text says UserCancelled, but the value returned is GeneralError.
				SysLog.LogError(TypeLog.SysLog, ex, "LaunchLocalBackupWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.UserCancelled", backupSetID, titleText);
				return ResultCode.GeneralError;
			}
		}

        /// <summary>
        /// Changes only the timing of an existing set. Unlike LaunchLocalBackupWizard it does not
        /// check the set's file or whether that file is busy before opening the form.
        /// </summary>
        public ResultCode EditLocalBackupSchedule(string backupSetID, string titleText)
        {
			if (!_clientApi.Authentificated)
			{
                SysLog.Log(TypeLog.SysLog, "EditLocalBackupSchedule(string backupSetID = {0}, string titleText = {1}) = ResultCode.UserNotAuthenticated", backupSetID, titleText);
                return ResultCode.UserNotAuthenticated;
			}

			try 
			{
				SetCulture();
				
				// The form is created before the null check, so a null ID still causes one form
				// object to be built and then left unused.
				LocalBackupStepForm lbp = new LocalBackupStepForm();
				lbp.TitleText = titleText;
                lbp.StartPosition = FormStartPosition.CenterScreen;
                // Editing a schedule needs an existing set, so a null ID is answered with
                // ScheduleNotExist. That return writes no log entry.
                if (backupSetID == null)
				{
					return ResultCode.ScheduleNotExist;
				}

                Task localBackupTask = ScheduleOperations.GetScheduledTaskByName(backupSetID);
                if (localBackupTask == null)
                {
                    SysLog.Log(TypeLog.SysLog, "EditLocalBackupSchedule(string backupSetID = {0}, string titleText = {1}) = ResultCode.ScheduleNotExist", backupSetID, titleText);
                    return ResultCode.ScheduleNotExist;
                }

                // The schedule editor is loaded from the task alone. No backup file path is parsed
                // for this path.
                lbp.LoadEditSchedule(localBackupTask);		

				lbp.ShowDialog();
				switch (lbp.FinishResult)
				{
					case FinishResult.Finish:
                        SysLog.Log(TypeLog.SysLog, "EditLocalBackupSchedule(string backupSetID = {0}, string titleText = {1}) = ResultCode.Success", backupSetID, titleText);
						return ResultCode.Success;
					case FinishResult.Cancel:
					case FinishResult.FinishAndView:
					case FinishResult.FormCancel:
                        SysLog.Log(TypeLog.SysLog, "EditLocalBackupSchedule(string backupSetID = {0}, string titleText = {1}) = ResultCode.UserCancelled", backupSetID, titleText);
						return ResultCode.UserCancelled;
				}
				throw new NotSupportedException();
			}
			catch(Exception ex)
			{
				SysLog.LogError(TypeLog.SysLog, ex, "EditLocalBackupSchedule(string backupSetID = {0}, string titleText = {1}) = ResultCode.UserCancelled", backupSetID, titleText);
				return ResultCode.GeneralError;
			}

        }

		/// <summary>
		/// A null ID opens the general restore UI, where the user picks what to restore. A non-null
		/// ID opens restore for the file recorded in that set's scheduled task.
		/// </summary>
		public ResultCode LaunchLocalRestoreWizard(string backupSetID, string titleText)
		{
			if (!_clientApi.Authentificated)
			{
			    SysLog.Log(TypeLog.SysLog, "LaunchLocalRestoreWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.UserNotAuthenticated", backupSetID, titleText);
				return ResultCode.UserNotAuthenticated;
			}

			try 
			{
				SetCulture();
				
				LocalBackupStepForm lbp = new LocalBackupStepForm();
				lbp.TitleText = titleText;
				lbp.StartPosition = FormStartPosition.CenterScreen;
				if (backupSetID == null)
				{
					lbp.LoadRestoreUI();
				}
				else 
				{
					Task localBackupTask = ScheduleOperations.GetScheduledTaskByName(backupSetID);
					if (localBackupTask == null)
					{
						SysLog.Log(TypeLog.SysLog, "LaunchLocalRestoreWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.ScheduleNotExist", backupSetID, titleText);
						return ResultCode.ScheduleNotExist;
					}
					
					string backupSetName;
					string selectedFilePath;
					// The restore path does not check that the file exists or is busy, unlike the
					// backup path.
					LocalBackupContainer.ParseSchedulerArguments(localBackupTask.Parameters, out backupSetName, out selectedFilePath);
					// The path comes straight from the task parameters. A missing file therefore
					// surfaces inside the wizard, or as GeneralError if it throws, rather than as
					// FileNotExist.
					lbp.LoadRestoreFileUI(selectedFilePath);
				}			
				

				lbp.ShowDialog();
				switch (lbp.FinishResult)
				{
					case FinishResult.Finish:
						SysLog.Log(TypeLog.SysLog, "LaunchLocalRestoreWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.Success", backupSetID, titleText);
						return ResultCode.Success;
					case FinishResult.Cancel:
					case FinishResult.FinishAndView:
					case FinishResult.FormCancel:
						SysLog.Log(TypeLog.SysLog, "LaunchLocalRestoreWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.UserCancelled", backupSetID, titleText);
						return ResultCode.UserCancelled;
				}
				throw new NotSupportedException();
			}
			catch(Exception ex)
			{
				SysLog.LogError(TypeLog.SysLog, ex, "LaunchLocalRestoreWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.GeneralError", backupSetID, titleText);
				return ResultCode.GeneralError;
			}
		}


		#endregion

		#region ONLINE BACKUP WORK

		/// <summary>
		/// Shows the online backup wizard for the signed-in account. The container has to be given
		/// the account before it refreshes its buttons and tree.
		/// </summary>
		public ResultCode LaunchOnlineBackupWizard(string titleText)
		{
			if (!_clientApi.Authentificated)
			{
			    SysLog.Log(TypeLog.SysLog, "LaunchOnlineBackupWizard(string titleText = {0}) = ResultCode.UserNotAuthenticated", titleText);
				return ResultCode.UserNotAuthenticated;
			}
			
			try 
			{
				SetCulture();
				// Each call asks the shared factory instance for a new form, so no wizard state
				// carries over between calls.
				WizardForm wizardForm = OnlineWizardFactory.Instance.CreateOnlineBackupWizardForm();
				wizardForm.TitleText = titleText;
				wizardForm.StartPosition = FormStartPosition.CenterScreen;

                // The double cast through object lets a container of an unrelated static type be
                // cast to the online backup container. The wrong type still throws at run time.
                CyveTix.Backup.OnlineBackupContainer container = (CyveTix.Backup.OnlineBackupContainer)(object)(wizardForm.WizardContainer);
				container.Account = _clientApi.Account;
				// The account must be set before the buttons and tree are refreshed, because both
				// may depend on it.
				container.RefreshButtonsState();
				container.FillTreeView();
				wizardForm.ShowDialog();
				switch (wizardForm.FinishResult)
				{
					case FinishResult.Finish:
						SysLog.Log(TypeLog.SysLog, "LaunchOnlineBackupWizard(string titleText = {0}) = ResultCode.Success", titleText);
						return ResultCode.Success;
					case FinishResult.Cancel:
					case FinishResult.FinishAndView:
					case FinishResult.FormCancel:
						SysLog.Log(TypeLog.SysLog, "LaunchOnlineBackupWizard(string titleText = {0}) = ResultCode.UserCancelled", titleText);
						return ResultCode.UserCancelled;
				}
				throw new NotSupportedException();
			}
			catch(Exception ex)
			{
				SysLog.LogError(TypeLog.SysLog, ex, "LaunchOnlineBackupWizard(string titleText = {0}) = ResultCode.GeneralError", titleText);
				return ResultCode.GeneralError;
			}
		}

		/// <summary>
		/// Shows the recovery wizard for the signed-in account. The outcome is mapped the same way
		/// as in the other wizard methods.
		/// </summary>
		public ResultCode LaunchOnlineRestoreWizard(string titleText)
		{
			if (!_clientApi.Authentificated)
			{
			    SysLog.Log(TypeLog.SysLog, "LaunchOnlineRestoreWizard(string titleText = {0}) = ResultCode.UserNotAuthenticated", titleText);
				return ResultCode.UserNotAuthenticated;
			}

			try 
			{
				SetCulture();
				// The global account is set here, before the recovery wizard is created, so code
				// that reads it sees the current user.
				Global._Account = _clientApi.Account;
				WizardForm wizardForm = OnlineWizardFactory.Instance.CreateRecoveryBackupWizardForm(Global._Account);
				wizardForm.TitleText = titleText;
				wizardForm.StartPosition = FormStartPosition.CenterScreen;
				wizardForm.ShowDialog();

				switch (wizardForm.FinishResult)
				{
					case FinishResult.Finish:
						SysLog.Log(TypeLog.SysLog, "LaunchOnlineRestoreWizard(string titleText = {0}) = ResultCode.Success", titleText);
						return ResultCode.Success;
					case FinishResult.Cancel:
					case FinishResult.FinishAndView:
					case FinishResult.FormCancel:
						SysLog.Log(TypeLog.SysLog, "LaunchOnlineRestoreWizard(string titleText = {0}) = ResultCode.UserCancelled", titleText);
						return ResultCode.UserCancelled;
				}
				throw new NotSupportedException();
			}
			catch(Exception ex)
			{
				SysLog.LogError(TypeLog.SysLog, ex, "LaunchOnlineRestoreWizard(string titleText = {0}) = ResultCode.GeneralError", titleText);
				return ResultCode.GeneralError;
			}
		}

		/// <summary>
		/// Removes a local backup set in order. It validates the ID, confirms the task exists,
		/// refuses a busy file, deletes the schedule task, and finally removes the set's files from
		/// the path stored in that task.
		/// </summary>
		public ResultCode RemoveLocalBackupSet(string backupSetID)
		{
			if (!_clientApi.Authentificated)
			{
			    SysLog.Log(TypeLog.SysLog, "RemoveLocalBackupSet(string backupSetID = {0}) = ResultCode.UserNotAuthenticated", backupSetID);
				return ResultCode.UserNotAuthenticated;
			}

			try 
			{
				if (backupSetID == null)
				{
					SysLog.Log(TypeLog.SysLog, "RemoveLocalBackupSet(string backupSetID = {0}) = ResultCode.InvalidInputParameters", backupSetID);
					return ResultCode.InvalidInputParameters;					
				}
				
				// This existence check is followed by a lookup that can still return null, so both
				// cases map to ScheduleNotExist.
				if (!ScheduleOperations.ScheduledTaskExist(backupSetID))
				{
					SysLog.Log(TypeLog.SysLog, "RemoveLocalBackupSet(string backupSetID = {0}) = ResultCode.ScheduleNotExist", backupSetID);
					return ResultCode.ScheduleNotExist;
				}

				Task localBackupTask = ScheduleOperations.GetScheduledTaskByName(backupSetID);
				if (localBackupTask == null)
				{
					SysLog.Log(TypeLog.SysLog, "RemoveLocalBackupSet(string backupSetID = {0}) = ResultCode.ScheduleNotExist", backupSetID);
					return ResultCode.ScheduleNotExist;
				}

				string backupSetName;
				string selectedFilePath;
				// The file path has to be read from the task parameters before DeleteTask runs,
				// because the task is the only place this method gets the path from.
				LocalBackupContainer.ParseSchedulerArguments(localBackupTask.Parameters, out backupSetName, out selectedFilePath);
				if (LocalBackupService.IsFileBusy(selectedFilePath))
				{
					SysLog.Log(TypeLog.SysLog, "RemoveLocalBackupSet(string backupSetID = {0}) = ResultCode.BackupSetFileIsBusy", backupSetID);
					return ResultCode.BackupSetFileIsBusy;
				}

				// The schedule task is deleted before the set's files. If the file removal then
				// fails, the task is already gone and the set cannot be found by this ID again.
				Scheduler tasksheduller = new Scheduler();
				tasksheduller.DeleteTask(backupSetID);
				
				try
				{
					// Removal is handed to the local backup helper, keyed by the set's file path.
					LocalBackupLib.LocalBackupHelperClass localBackupHelperClass = new LocalBackupLib.LocalBackupHelperClass();
					localBackupHelperClass.RemoveBackupSets(selectedFilePath);
				}
				catch (COMException exception)
				{
					SysLog.Log(TypeLog.SysLog,"Error occured while deleting backup set files.");
					SysLog.Log(TypeLog.SysLog,exception.Message);
					return ResultCode.GeneralError;
				}

				SysLog.Log(TypeLog.SysLog, "RemoveLocalBackupSet(string backupSetID = {0}) = ResultCode.Success", backupSetID);
				return ResultCode.Success;
			}
			catch(Exception ex)
			{
				SysLog.LogError(TypeLog.SysLog, ex, "RemoveLocalBackupSet(string backupSetID = {0}) = ResultCode.GeneralError", backupSetID);
				return ResultCode.GeneralError;
			}
		}

		/// <summary>
		/// Starts an existing local backup set right away through its scheduled task. A null ID, an
		/// unknown task and a busy file are each refused with their own code before the task is
		/// run.
		/// </summary>
		public ResultCode BackupNowLocal(string backupSetID)
		{
			if (!_clientApi.Authentificated)
			{
			    SysLog.Log(TypeLog.SysLog, "BackupNowLocal(string backupSetID = {0}) = ResultCode.UserNotAuthenticated", backupSetID);
				return ResultCode.UserNotAuthenticated;
			}
			
			try 
			{
				if (backupSetID == null)
				{
					SysLog.Log(TypeLog.SysLog, "BackupNowLocal(string backupSetID = {0}) = ResultCode.InvalidInputParameters", backupSetID);
					return ResultCode.InvalidInputParameters;					
				}

				Task localBackupTask = ScheduleOperations.GetScheduledTaskByName(backupSetID);
				if (localBackupTask == null)
				{
					SysLog.Log(TypeLog.SysLog, "BackupNowLocal(string backupSetID = {0}) = ResultCode.ScheduleNotExist", backupSetID);
					return ResultCode.ScheduleNotExist;
				}
				
				string backupSetName;
				string selectedFilePath;
				LocalBackupContainer.ParseSchedulerArguments(localBackupTask.Parameters, out backupSetName, out selectedFilePath);
				// The busy check keeps a second run from starting on a file already in use. The
				// existing comment below explains that Run does not wait.
				if (LocalBackupService.IsFileBusy(selectedFilePath))
				{
					SysLog.Log(TypeLog.SysLog, "BackupNowLocal(string backupSetID = {0}) = ResultCode.BackupSetFileIsBusy", backupSetID);
					return ResultCode.BackupSetFileIsBusy;
				}	

				// Run starts the scheduled task and does not wait for it. Success means the task
				// was started, not that the backup finished.
				localBackupTask.Run();	
	

				SysLog.Log(TypeLog.SysLog, "BackupNowLocal(string backupSetID = {0}) = ResultCode.Success", backupSetID);
				return ResultCode.Success;
			}
			catch(Exception ex)
			{
				SysLog.LogError(TypeLog.SysLog, ex, "BackupNowLocal(string backupSetID = {0}) = ResultCode.GeneralError", backupSetID);
				return ResultCode.GeneralError;
			}
		}

		#endregion

		#region ONLINE BACKUP SCHEDULE

		/// <summary>
		/// Turns the host's schedule arguments into a TaskTimeBase for the chosen frequency. Daily
		/// uses only frequencyInterval, weekly uses the interval and dayOfWeek, and monthly uses
		/// only dayOfMonth. Arguments that do not apply are ignored.
		/// </summary>
		private ResultCode GetTaskTime(Frequency frequency, int frequencyInterval, DateTime startTime, DaysOfTheWeek dayOfWeek, int dayOfMonth, out TaskTimeBase taskTime)
		{
			switch(frequency)
			{
				// One-off schedules are refused even though the frequency exists.
				// GetScheduleByName reports them as not supported in the same way.
				case Frequency.OnceOnlyAt:
					taskTime = null;
					return ResultCode.ScheduleNotSupported;
				
				case Frequency.DailyAt:
					// The task time is built before the interval is checked. On a failed check the
					// out value is set but must not be used, so callers check the returned code
					// first. The cast to short truncates large intervals, which is why the range
					// check matters.
					taskTime = new TaskTimeDaily(startTime, (short)frequencyInterval);
					if (frequencyInterval < 1)
					{
						return ResultCode.InvalidInputParameters;
					}
					break;
				
				case Frequency.WeeklyOnDayAt:
					// Example: interval 2 with dayOfWeek 127 builds a schedule every second week
					// on all seven days, because 127 has all seven low bits set.
					taskTime = new TaskTimeWeekly(startTime, dayOfWeek, (short)frequencyInterval);
					// The weekly interval is limited to 1 through 52 weeks.
					if (frequencyInterval < 1 || frequencyInterval > 52)
					{
						return ResultCode.InvalidInputParameters;
					}					
					// The DaysOfTheWeek value is treated as a bit set of seven days. Valid values
					// run from 1 to 127, so at least one day must be set and no bit above the
					// seventh.
					if ((short)dayOfWeek < 1 || (short)dayOfWeek > 127)
					{
						return ResultCode.InvalidInputParameters;
					}					
					break;
				
				case Frequency.MonthlyOnDayAt:
					// frequencyInterval is not used for monthly schedules. It runs on dayOfMonth
					// each month at startTime.
					taskTime = new TaskTimeMonthly(startTime, dayOfMonth);
					// Only the day number is checked here. A value like 31 is accepted even for
					// shorter months, and how it runs then is left to the scheduler.
					if (dayOfMonth < 1 || dayOfMonth > 31)
					{
						return ResultCode.InvalidInputParameters;
					}
					break;
				
				// Any Frequency value not listed, including a cast number such as -1, is refused
				// here as InvalidInputParameters.
				default:
					taskTime = null;
					return ResultCode.InvalidInputParameters;
			}
			return ResultCode.Success;
		}

		/// <summary>
		/// Replaces the signed-in user's upload-agent schedule with one built by GetTaskTime.
		/// Invalid arguments return the code from GetTaskTime before any task is saved.
		/// </summary>
		public ResultCode ScheduleOnlineBackup(Frequency frequency,
			int frequencyInterval, 
			DateTime startTime, 
			DaysOfTheWeek dayOfWeek, 
			int dayOfMonth)
		{
			if (!_clientApi.Authentificated)
			{
				SysLog.Log(TypeLog.SysLog, "ScheduleOnlineBackup(Frequency frequency = {0}, int frequencyInterval = {1}, DateTime startTime = {2},DaysOfTheWeek dayOfWeek = {3}, int dayOfMonth = {4}) = ResultCode.UserNotAuthenticated", frequency, frequencyInterval, startTime, dayOfWeek, dayOfMonth);
				return ResultCode.UserNotAuthenticated;
			}
			
			try 
			{
				TaskTimeBase taskTime;
				ResultCode result = GetTaskTime(frequency, frequencyInterval, startTime, dayOfWeek, dayOfMonth, out taskTime);
				// Any code from GetTaskTime other than Success is returned unchanged, so the host
				// can tell ScheduleNotSupported apart from InvalidInputParameters.
				if (result != ResultCode.Success)
				{
					SysLog.Log(TypeLog.SysLog, "ScheduleOnlineBackup(Frequency frequency = {0}, int frequencyInterval = {1}, DateTime startTime = {2},DaysOfTheWeek dayOfWeek = {3}, int dayOfMonth = {4}) = {5}", frequency, frequencyInterval, startTime, dayOfWeek, dayOfMonth, result);
					return result;
				}

				// Saving the task overwrites the user's upload-agent task, which lives under the
				// login-derived task name. A null result means the scheduler did not accept it.
				Task task = TaskService.SaveTaskSOSUA(_clientApi.Account.Login, taskTime, null);
				if (task == null)
				{
					SysLog.Log(TypeLog.SysLog, "ScheduleOnlineBackup(Frequency frequency = {0}, int frequencyInterval = {1}, DateTime startTime = {2},DaysOfTheWeek dayOfWeek = {3}, int dayOfMonth = {4}) = ResultCode.UnableCreateSchedule", frequency, frequencyInterval, startTime, dayOfWeek, dayOfMonth);
					return ResultCode.UnableCreateSchedule;
				}

				SysLog.Log(TypeLog.SysLog, "ScheduleOnlineBackup(Frequency frequency = {0}, int frequencyInterval = {1}, DateTime startTime = {2},DaysOfTheWeek dayOfWeek = {3}, int dayOfMonth = {4}) = ResultCode.Success", frequency, frequencyInterval, startTime, dayOfWeek, dayOfMonth);
				return ResultCode.Success;
			}
			catch (Exception ex) 
			{
				SysLog.LogError(TypeLog.SysLog, ex, "ScheduleOnlineBackup(Frequency frequency = {0}, int frequencyInterval = {1}, DateTime startTime = {2},DaysOfTheWeek dayOfWeek = {3}, int dayOfMonth = {4}) = ResultCode.GeneralError", frequency, frequencyInterval, startTime, dayOfWeek, dayOfMonth);
				return ResultCode.GeneralError;
			}
		}

		/// <summary>
		/// Reads the upload-agent schedule for the signed-in login. The task name is derived from
		/// the login and handed to the shared reader used for local sets too.
		/// </summary>
		public ResultCode GetOnlineBackupSchedule(out Frequency frequency,
			out int frequencyInterval, 
			out DateTime startTime, 
			out DaysOfTheWeek dayOfWeek, 
			out int dayOfMonth)
		{
			// The out values start as sentinels (-1 and MinValue) so that every early return hands
			// back recognisable "not set" values.
			frequency = (Frequency)(-1);
			frequencyInterval = -1;
			startTime = DateTime.MinValue;
			dayOfWeek = (DaysOfTheWeek)(-1); 
			dayOfMonth = -1;

			if (!_clientApi.Authentificated)
			{
				SysLog.Log(TypeLog.SysLog, "GetOnlineBackupSchedule(out Frequency frequency = {0}, out int frequencyInterval = {1}, out DateTime startTime = {2}, out DaysOfTheWeek dayOfWeek = {3}, out int dayOfMonth = {4}) = ResultCode.UserNotAuthenticated", frequency, frequencyInterval, startTime, dayOfWeek, dayOfMonth );
				return ResultCode.UserNotAuthenticated;
			}

			// Unlike most public methods here, the lookup and the call below sit outside a try
			// block. An exception from the task-name lookup reaches the caller instead of becoming
			// a ResultCode.
			string name = TaskService.GetSOSUATaskName(_clientApi.Account.Login);
			// GetScheduleByName resets the same sentinels and checks authentication again, so the
			// out values follow the rules of that method.
			ResultCode result = GetScheduleByName(name, out frequency, out frequencyInterval, out startTime, out dayOfWeek, out dayOfMonth);
			SysLog.Log(TypeLog.SysLog, "GetOnlineBackupSchedule(out Frequency frequency = {0}, out int frequencyInterval = {1}, out DateTime startTime = {2}, out DaysOfTheWeek dayOfWeek = {3}, out int dayOfMonth = {4}) = {5}", frequency, frequencyInterval, startTime, dayOfWeek, dayOfMonth, result);
			return result;
		}

		/// <summary>
		/// Deletes the upload-agent schedule for the signed-in login by its derived task name,
		/// through the same helper used for local sets.
		/// </summary>
		public ResultCode UnScheduleOnlineBackup()
		{
			// The authentication check comes before the account is read, so an unauthenticated
			// call returns UserNotAuthenticated.
			if (!_clientApi.Authentificated)
			{
				SysLog.Log(TypeLog.SysLog, " UnScheduleOnlineBackup() = ResultCode.UserNotAuthenticated");
				return ResultCode.UserNotAuthenticated;
			}
			string name = TaskService.GetSOSUATaskName(_clientApi.Account.Login);
			ResultCode result = UnScheduleByName(name);
			SysLog.Log(TypeLog.SysLog, " UnScheduleOnlineBackup() = {0}", result);
			return result;
		}

		#endregion

		#region LOCAL BACKUP SCHEDULE

		/// <summary>
		/// Here the backupSetID is used as the task name as it is. The online variant derives its
		/// name from the login instead.
		/// </summary>
		public ResultCode GetLocalBackupSchedule(string backupSetID,
			out Frequency frequency,
			out int frequencyInterval, 
			out DateTime startTime, 
			out DaysOfTheWeek dayOfWeek, 
			out int dayOfMonth)
		{	
			// No authentication check or try block is needed here, because GetScheduleByName does
			// both.
			ResultCode result = GetScheduleByName(backupSetID, out frequency, out frequencyInterval, out startTime, out dayOfWeek, out dayOfMonth);
			SysLog.Log(TypeLog.SysLog, "GetLocalBackupSchedule(string backupSetID = {0}, out Frequency frequency = {1}, out int frequencyInterval = {2}, out DateTime startTime = {3}, out DaysOfTheWeek dayOfWeek = {4}, out int dayOfMonth = {5}) = {6}", backupSetID, frequency, frequencyInterval, startTime, dayOfWeek, dayOfMonth, result);
			return result;
		}

		/// <summary>
		/// Changes only the timing of an existing local set. The task is looked up before the
		/// arguments are checked, so an unknown set with invalid arguments returns ScheduleNotExist
		/// rather than InvalidInputParameters.
		/// </summary>
		public ResultCode ScheduleLocalBackup(string backupSetID,
			Frequency frequency,
			int frequencyInterval, 
			DateTime startTime, 
			DaysOfTheWeek dayOfWeek, 
			int dayOfMonth)
		{
			if (!_clientApi.Authentificated)
			{
				SysLog.Log(TypeLog.SysLog, "ScheduleLocalBackup(string backupSetID = {0}, Frequency frequency = {1}, int frequencyInterval = {2}, DateTime startTime = {3}, DaysOfTheWeek dayOfWeek = {4}, int dayOfMonth = {5}) = ResultCode.UserNotAuthenticated", backupSetID, frequency, frequencyInterval, startTime, dayOfWeek, dayOfMonth );
				return ResultCode.UserNotAuthenticated;
			}

			try
			{
				Task localBackupTask = ScheduleOperations.GetScheduledTaskByName(backupSetID);
				if (localBackupTask == null)
				{
					SysLog.Log(TypeLog.SysLog, "ScheduleLocalBackup(string backupSetID = {0}, Frequency frequency = {1}, int frequencyInterval = {2}, DateTime startTime = {3}, DaysOfTheWeek dayOfWeek = {4}, int dayOfMonth = {5}) = ResultCode.ScheduleNotExist", backupSetID, frequency, frequencyInterval, startTime, dayOfWeek, dayOfMonth );
					return ResultCode.ScheduleNotExist;
				}

				string backupSetName;
				string selectedFilePath;
				// backupSetName and the file path are taken from the current task so that the
				// rewritten task still points at the same set and file.
				LocalBackupContainer.ParseSchedulerArguments(localBackupTask.Parameters, out backupSetName, out selectedFilePath);

				TaskTimeBase taskTime;
				ResultCode result = GetTaskTime(frequency, frequencyInterval, startTime, dayOfWeek, dayOfMonth, out taskTime);
				if (result != ResultCode.Success)
				{
					SysLog.Log(TypeLog.SysLog, "ScheduleLocalBackup(string backupSetID = {0}, Frequency frequency = {1}, int frequencyInterval = {2}, DateTime startTime = {3}, DaysOfTheWeek dayOfWeek = {4}, int dayOfMonth = {5}) = {6}", backupSetID, frequency, frequencyInterval, startTime, dayOfWeek, dayOfMonth, result );
					return result;
				}

				// The existing task's application name, set name and file are reused, so only the
				// timing changes.
				Task task = TaskService.SaveTaskLocalBackup(taskTime, backupSetID, localBackupTask.ApplicationName, backupSetName, selectedFilePath);
				if (task == null)
				{
					SysLog.Log(TypeLog.SysLog, "ScheduleLocalBackup(string backupSetID = {0}, Frequency frequency = {1}, int frequencyInterval = {2}, DateTime startTime = {3}, DaysOfTheWeek dayOfWeek = {4}, int dayOfMonth = {5}) = ResultCode.UnableCreateSchedule", backupSetID, frequency, frequencyInterval, startTime, dayOfWeek, dayOfMonth );
					return ResultCode.UnableCreateSchedule;
				}

				SysLog.Log(TypeLog.SysLog, "ScheduleLocalBackup(string backupSetID = {0}, Frequency frequency = {1}, int frequencyInterval = {2}, DateTime startTime = {3}, DaysOfTheWeek dayOfWeek = {4}, int dayOfMonth = {5}) = ResultCode.Success", backupSetID, frequency, frequencyInterval, startTime, dayOfWeek, dayOfMonth );
				return ResultCode.Success;
			}
			catch (Exception ex) 
			{
				SysLog.LogError(TypeLog.SysLog, ex, "ScheduleLocalBackup(string backupSetID = {0}, Frequency frequency = {1}, int frequencyInterval = {2}, DateTime startTime = {3}, DaysOfTheWeek dayOfWeek = {4}, int dayOfMonth = {5}) = ResultCode.Success", backupSetID, frequency, frequencyInterval, startTime, dayOfWeek, dayOfMonth );
				return ResultCode.GeneralError;
			}
		}

		/// <summary>
		/// Has no authentication check of its own, because UnScheduleByName performs one. Only the
		/// schedule task is deleted here. The set's backup file is left in place, whereas
		/// RemoveLocalBackupSet removes files as well.
		/// </summary>
		public ResultCode UnScheduleLocalBackup(string backupSetID)
		{
			ResultCode result = UnScheduleByName(backupSetID);
			SysLog.Log(TypeLog.SysLog, "UnScheduleLocalBackup(string backupSetID = {0}) = {1}", backupSetID, result);
			return result;
		}

		#endregion

		#region SCHEDULE COMMON PART

		/// <summary>
		/// Shared by the online and local unschedule methods. Only exceptions are logged here, and
		/// the callers log the final result.
		/// </summary>
		private ResultCode UnScheduleByName(string scheduleName)
		{
			if (!_clientApi.Authentificated)
			{
				return ResultCode.UserNotAuthenticated;
			}
			

			try
			{
				// Any exception from the deletion, whatever its cause, comes back as GeneralError.
				TaskService.DeleteSOSScheduleTask(scheduleName);
				return ResultCode.Success;
			}
			catch(Exception ex)
			{
				SysLog.LogError(TypeLog.SysLog, ex, "UnScheduleByName({0})", scheduleName);
				return ResultCode.GeneralError;
			}
		}

		/// <summary>
		/// Loads a scheduled task by name and unpacks its first trigger into the out values. A
		/// missing task gives ScheduleNotExist. Daily and weekly schedules fill frequencyInterval,
		/// and monthly ones leave it at -1.
		/// </summary>
		private ResultCode GetScheduleByName(string backupSetID,
			out Frequency frequency,
			out int frequencyInterval, 
			out DateTime startTime, 
			out DaysOfTheWeek dayOfWeek, 
			out int dayOfMonth)
		{
			// Fields that do not apply to the frequency found keep their sentinel. For example,
			// daily schedules leave dayOfWeek and dayOfMonth at -1, and weekly ones leave
			// dayOfMonth at -1.
			frequency = (Frequency)(-1);
			frequencyInterval = -1;
			startTime = DateTime.MinValue;
			dayOfWeek = (DaysOfTheWeek)(-1); 
			dayOfMonth = -1;
			if (!_clientApi.Authentificated)
			{
				return ResultCode.UserNotAuthenticated;
			}

			try
			{
				Scheduler scheduler = new TaskScheduler.Scheduler();
				// A null task means no task has that name. It returns ScheduleNotExist with all
				// out values still at their sentinels.
				Task task = scheduler.LoadTask(backupSetID);
				if (task == null)
				{
					return ResultCode.ScheduleNotExist;
				}

				// Only the first trigger is read. Any further triggers on the task are ignored,
				// and a task with no triggers throws, which the catch turns into GeneralError.
				TaskTimeBase taskTime = TaskTimeBase.CreateTaskTime(task.Triggers[0]);
				// frequency is set before the switch, so even the ScheduleNotSupported returns
				// tell the caller which frequency the task has.
				frequency = taskTime.TaskFrequency;
				switch(taskTime.TaskFrequency)
				{
					case Frequency.OnceOnlyAt:
						return ResultCode.ScheduleNotSupported;
					case Frequency.DailyAt:
						TaskTimeDaily taskTimeDaily = (TaskTimeDaily)taskTime;
						startTime = taskTimeDaily.StartTime;
						frequencyInterval = taskTimeDaily.DaysInterval;
						break;
					case Frequency.WeeklyOnDayAt:
						TaskTimeWeekly taskTimeWeekly = (TaskTimeWeekly)taskTime;
						startTime = taskTimeWeekly.StartTime;
						dayOfWeek = taskTimeWeekly.WeekDays;
						frequencyInterval = taskTimeWeekly.WeeksInterval;
						break;
					case Frequency.MonthlyOnDayAt:
						TaskTimeMonthly taskTimeMonthly = (TaskTimeMonthly)taskTime;
						dayOfMonth = taskTimeMonthly.DayOfMonth;
						startTime = taskTimeMonthly.StartTime;
						break;
					default:
						return ResultCode.ScheduleNotSupported;
				}
				return ResultCode.Success;
			}
			catch (Exception ex) 
			{
				// The same log text is written whether the online or the local schedule was being
				// read.
				SysLog.LogError(TypeLog.SysLog, ex, "GetOnlineBackupSchedule");
				return ResultCode.GeneralError;
			}
		}

		#endregion
		#region PROTECT LISTS

		/// <summary>
		/// This maps each failure of building the path to a ResultCode. A null or malformed path
		/// gives InvalidInputParameters, and access problems give FileAccessDenied. Only existence
		/// is checked; the file is not opened.
		/// </summary>
		private ResultCode TryUseFile(string fileName)
		{
			// Only construction of the path object is guarded. An exception type not listed here
			// passes up to the calling method's catch and becomes GeneralError.
			FileInfo fileInfo;
			try 
			{
				fileInfo = new FileInfo(fileName);
			}
			catch (ArgumentNullException e)
			{
				SysLog.LogError(TypeLog.SysLog, e, "TryUseFile({0})", fileName);
				return ResultCode.InvalidInputParameters;
			}
			catch (ArgumentException e)
			{
				SysLog.LogError(TypeLog.SysLog, e, "TryUseFile({0})", fileName);
				return ResultCode.InvalidInputParameters;
			}
			catch (System.Security.SecurityException e)
			{
				SysLog.LogError(TypeLog.SysLog, e, "TryUseFile({0})", fileName);
				return ResultCode.FileAccessDenied;
			}
			catch (UnauthorizedAccessException e)
			{
				SysLog.LogError(TypeLog.SysLog, e, "TryUseFile({0})", fileName);
				return ResultCode.FileAccessDenied;
			}
			catch (PathTooLongException e)
			{
			    SysLog.LogError(TypeLog.SysLog, e, "TryUseFile({0})", fileName);
				return ResultCode.InvalidInputParameters;
			}

			// FileInfo.Exists is false for a directory path. A folder passed here therefore
			// returns FileNotExist rather than Success.
			if (!fileInfo.Exists)
			{
				return ResultCode.FileNotExist;
			}
			return ResultCode.Success;
		}


		/// <summary>
		/// This is the folder counterpart of TryUseFile. The same failures map to the folder result
		/// codes.
		/// </summary>
		private ResultCode TryUseFolder(string folderName)
		{
			// Follows the same catch order as TryUseFile, with ArgumentNullException ahead of
			// ArgumentException for the same reason.
			DirectoryInfo folderInfo;
			try 
			{
				folderInfo = new DirectoryInfo(folderName);
			}
			catch (ArgumentNullException e)
			{
				SysLog.LogError(TypeLog.SysLog, e, "TryUseFolder({0})", folderName);
				return ResultCode.InvalidInputParameters;
			}
			catch (ArgumentException e)
			{
				SysLog.LogError(TypeLog.SysLog, e, "TryUseFolder({0})", folderName);
				return ResultCode.InvalidInputParameters;
			}
			catch (System.Security.SecurityException e)
			{
				SysLog.LogError(TypeLog.SysLog, e, "TryUseFolder({0})", folderName);
				return ResultCode.FolderAccessDenied;
			}
			catch (UnauthorizedAccessException e)
			{
				SysLog.LogError(TypeLog.SysLog, e, "TryUseFolder({0})", folderName);
				return ResultCode.FolderAccessDenied;
			}
			catch (PathTooLongException e)
			{
			    SysLog.LogError(TypeLog.SysLog, e, "TryUseFolder({0})", folderName);
				return ResultCode.InvalidInputParameters;
			}

			// DirectoryInfo.Exists is false when the path names a file. A file passed here
			// therefore returns FolderNotExist.
			if (!folderInfo.Exists)
			{
				return ResultCode.FolderNotExist;
			}
			return ResultCode.Success;
		}

		/// <summary>
		/// Adds one existing folder to the signed-in user's protect lists after TryUseFolder has
		/// checked the path. Path problems come back as that helper's codes, and other exceptions
		/// as GeneralError.
		/// </summary>
		public ResultCode ProtectFolder(string folderName)
		{
			if (!_clientApi.Authentificated)
			{
				SysLog.Trace(TypeLog.SysLog,"ProtectFolder(string folderName = {0}) = ResultCode.UserNotAuthenticated", folderName);
				return ResultCode.UserNotAuthenticated;
			}

			try
			{
				ResultCode resultCode = TryUseFolder(folderName);
				if (resultCode != ResultCode.Success)
				{
					SysLog.Trace(TypeLog.SysLog,"ProtectFolder(string folderName = {0}) = {1}", folderName, resultCode);
					return resultCode;
				}

				StringCollection folderToAdd = new StringCollection();
				// The name is stored exactly as the caller passed it. No normalisation of case,
				// trailing separators or relative paths happens in this method.
				folderToAdd.Add(folderName);
				// The first list is for files and the second for folders. An empty collection
				// leaves the other list unchanged.
				ProtectListsService.AddToProtectLists(_clientApi.Account.Login, new StringCollection() ,folderToAdd);

				SysLog.Trace(TypeLog.SysLog,"ProtectFolder(string folderName = {0}) = ResultCode.Success", folderName);
				return ResultCode.Success;
			}
			catch (Exception ex)
			{   
				SysLog.LogError(TypeLog.SysLog,ex,"ProtectFolder(string folderName = {0}) = ResultCode.GeneralError", folderName);
				return ResultCode.GeneralError;
			}
		}

		/// <summary>
		/// Adds one existing file to the signed-in user's protect lists. It mirrors ProtectFolder,
		/// with the file collection as the first list argument.
		/// </summary>
		public ResultCode ProtectFile(string fileName)
		{
			if (!_clientApi.Authentificated)
			{
				SysLog.Trace(TypeLog.SysLog,"ProtectFile(string fileName = {0}) = ResultCode.UserNotAuthenticated", fileName);
				return ResultCode.UserNotAuthenticated;
			}
			
			try 
			{
				ResultCode resultCode = TryUseFile(fileName);
				if (resultCode != ResultCode.Success)
				{
					SysLog.Trace(TypeLog.SysLog,"ProtectFile(string fileName = {0}) = {1}", fileName, resultCode);
					return resultCode;
				}

				StringCollection filesToAdd = new StringCollection();
				filesToAdd.Add(fileName);
				ProtectListsService.AddToProtectLists(_clientApi.Account.Login, filesToAdd, new StringCollection());

				SysLog.Trace(TypeLog.SysLog,"ProtectFile(string fileName = {0}) = ResultCode.Success", fileName);
				return ResultCode.Success;
			}
			catch (Exception ex) 
			{
				SysLog.LogError(TypeLog.SysLog,ex,"ProtectFile(string fileName = {0}) = ResultCode.Success", fileName);
				return ResultCode.GeneralError;
			}
		}

		/// <summary>
		/// Removes one folder from the protect lists, sending an empty file list and a single-entry
		/// folder list.
		/// </summary>
		public ResultCode UnProtectFolder(string folderName)
		{   
			if (!_clientApi.Authentificated)
			{
				SysLog.Trace(TypeLog.SysLog,"UnProtectFolder(string folderName = {0}) = ResultCode.UserNotAuthenticated", folderName);
				return ResultCode.UserNotAuthenticated;
			}

			try
			{
				// Removing an item from protection requires that it still exists on disk. An entry
				// whose folder was deleted cannot be removed through this call.
				ResultCode resultCode = TryUseFolder(folderName);
				if (resultCode != ResultCode.Success)
				{
					SysLog.Trace(TypeLog.SysLog,"UnProtectFolder(string folderName = {0}) = {1}", folderName, resultCode);
					return resultCode;
				}

				StringCollection foldersToRemove = new StringCollection();
				foldersToRemove.Add(folderName);
				ProtectListsService.RemoveFromProtectLists(_clientApi.Account.Login, new StringCollection(), foldersToRemove);

				SysLog.Trace(TypeLog.SysLog,"UnProtectFolder(string folderName = {0}) = ResultCode.Success", folderName);
				return ResultCode.Success;
			}
			catch (Exception ex)
			{   
				SysLog.LogError(TypeLog.SysLog,ex,"UnProtectFolder(string folderName = {0}) = ResultCode.GeneralError", folderName);
				return ResultCode.GeneralError;
			}
		}

		/// <summary>
		/// Removes one file from the protect lists. It mirrors UnProtectFolder, with the
		/// single-entry collection in the file position.
		/// </summary>
		public ResultCode UnProtectFile(string fileName)
		{
			if (!_clientApi.Authentificated)
			{
				SysLog.Trace(TypeLog.SysLog,"UnProtectFile(string fileName = {0}) = ResultCode.UserNotAuthenticated", fileName);
				return ResultCode.UserNotAuthenticated;
			}
			
			try 
			{
				// As with folders, a deleted file cannot be unprotected, because the existence
				// check fails first.
				ResultCode resultCode = TryUseFile(fileName);
				if (resultCode != ResultCode.Success)
				{
					SysLog.Trace(TypeLog.SysLog,"UnProtectFile(string fileName = {0}) = {1}", fileName, resultCode);
					return resultCode;
				}

				StringCollection filesToRemove = new StringCollection();
				filesToRemove.Add(fileName);
				ProtectListsService.RemoveFromProtectLists(_clientApi.Account.Login, filesToRemove, new StringCollection());

				SysLog.Trace(TypeLog.SysLog,"UnProtectFile(string fileName = {0}) = ResultCode.Success", fileName);
				return ResultCode.Success;				
			}
			catch (Exception ex) 
			{
				SysLog.LogError(TypeLog.SysLog,ex,"UnProtectFile(string fileName = {0}) = ResultCode.GeneralError", fileName);
				return ResultCode.GeneralError;
			}
		}

		#endregion

		#region GETTING STRING 

		/// <summary>
		/// Needs no login, so a host can turn any ResultCode value into text at any time, including
		/// numbers produced by ReturnCodeToResultCode. On ErrorCodeNotFound the out value is null,
		/// not empty, because the failed name lookup overwrote the initial empty string.
		/// </summary>
		public ResultCode GetStatusMessage(long statusID, out string errorMessage)
		{
			errorMessage = System.String.Empty;
			try 
			{
				// The name lookup works on the numeric value. An ID with no member in ResultCode
				// gives null and is reported as ErrorCodeNotFound, not as an exception.
				errorMessage = Enum.GetName(typeof(ResultCode), statusID);
				if (errorMessage == null)
				{
					SysLog.Trace(TypeLog.SysLog,"GetStatusMessage(long statusID = {0}, out string errorMessage = {1}) = ResultCode.ErrorCodeNotFound", statusID, errorMessage);
					return ResultCode.ErrorCodeNotFound;
				}
				// The member name serves as the resource key for the localised text.
				errorMessage = Resources.GetResourceByName(errorMessage);
				SysLog.Trace(TypeLog.SysLog,"GetStatusMessage(long statusID = {0}, out string errorMessage = {1}) = ResultCode.Success", statusID, errorMessage);
				return ResultCode.Success;
			}
			catch(Exception ex)
			{
				SysLog.LogError(TypeLog.SysLog, ex,"GetStatusMessage(long statusID = {0}, out string errorMessage = {1}) = ResultCode.GeneralError", statusID, errorMessage);
				return ResultCode.GeneralError;
			}
		}

		#endregion

		#region RECOVERT DATA
		
		/// <summary>
		/// Reloads recovery data for the signed-in account and waits for the outcome. Only
		/// Successfull maps to Success, Cancelled maps to UserCancelled, and every other known
		/// result maps to GeneralError.
		/// </summary>
		public ResultCode RefreshRecoveryData()
		{
			if (!_clientApi.Authentificated)
			{
				LanriVo.SysLog.Trace(TypeLog.SysLog, "RefreshRecoveryData() = ResultCode.UserNotAuthenticated");
				return ResultCode.UserNotAuthenticated;
			}

			try
			{
                // The service is obtained for this account through GetService rather than
                // constructed here.
                LoadRecoveryDataService service = LoadRecoveryDataService.GetService(_clientApi.Account);
                // Start is followed by a blocking wait, so this call runs synchronously for the
                // host.
                service.Start(null);
				RefreshDataResult result = service.WaitFinish();
				switch (result)
				{
					case RefreshDataResult.Cancelled:
						LanriVo.SysLog.Log(TypeLog.SysLog, "RefreshRecoveryData() = ResultCode.UserCancelled");
						return ResultCode.UserCancelled;
					case RefreshDataResult.Successfull:
						LanriVo.SysLog.Log(TypeLog.SysLog, "RefreshRecoveryData() = ResultCode.Success");
						return ResultCode.Success;
					case RefreshDataResult.Error:
					// A result still marked Processing after the wait is treated as a failure.
					case RefreshDataResult.Processing:
					case RefreshDataResult.TimeOutExpired:
						LanriVo.SysLog.Trace(TypeLog.SysLog, "RefreshRecoveryData() (RefreshDataResult={0}) = ResultCode.GeneralError", result);
						return ResultCode.GeneralError;
				}
				// Reached only for a RefreshDataResult not listed above. The catch then turns it
				// into GeneralError.
				throw new NotSupportedException();
			}
			catch (Exception ex)
			{
				LanriVo.SysLog.LogError(TypeLog.SysLog, ex, "RefreshRecoveryData() = ResultCode.GeneralError");
				return ResultCode.GeneralError;
			}
		}



		#endregion

		#region LOCAL BACKUP STATUS
		/// <summary>
		/// Mirrors GetOnlineBackupStatus for the local backup process. The out value defaults to
		/// BackupNotRunning on every failure path, and the unauthenticated return writes no log
		/// entry.
		/// </summary>
		public ResultCode GetLocalBackupStatus(out BackupStatus status)
		{
			status = BackupStatus.BackupNotRunning;
			if (!_clientApi.Authentificated)
			{
				return ResultCode.UserNotAuthenticated;
			}
			
			try 
			{
				// The process check takes no account argument, so this code reports whether any
				// local backup process is running.
				if (ProcessManager.IsSosLocalBackupRunning())
				{
					status = BackupStatus.BackupIsRunning;
				}
				else
				{
					status = BackupStatus.BackupNotRunning;
				}
				return ResultCode.Success;
			}
			catch (Exception ex)
			{
				SysLog.LogError(TypeLog.SysLog, ex, "Exception occured while running GetLocalBackupStatus()");
				return ResultCode.GeneralError;
			}
		}

		#endregion
	}
}
