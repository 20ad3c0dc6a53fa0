using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Collections;
using RenroZo;
using ClientApi.LocalBackup.TOs;
using ClientApi.LocalBackup.BOs;
using ClientApi.LocalBackup.HelperFunctionality;
using SOSLibrary;
using LanriVo;

namespace ClientApi.LocalBackup

{
	/// <summary>
	/// This method provides basic functionality for restore files from
	/// local backup files.
	/// </summary>
	/// 
	[Guid("097267E4-7CAA-4eec-8508-71D1F77E2739")]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class LocalRecoveryApi : ILocalRecoveryApi
	{
		/// <summary>
		/// Hashtable of runned recoveries.
		/// </summary>
		/// <remarks>
		/// Backup file name is a key.
		/// </remarks>
		private Hashtable runnedRecoveries;

		/// <summary>
		/// Hashtable of recovery statuses.
		/// </summary>
		/// <remarks>
		/// Backup file name is a key. 
		/// Recovery status is a value.
		/// </remarks>
		private Hashtable recoveryStatuses;

		/// <summary>
		/// Replaced by a fresh instance on every successful-path Login, so Account and
		/// Authentificated always reflect the most recent login attempt.
		/// </summary>
		private ClientAPI		clientApi;

        /// <summary>
        /// Current acount for authentification.
        /// </summary>
        public Account Account
        {
            get 
            {
                return clientApi.Account;
            }
        }

        /// <summary>
		/// Indicate, that user is authentificated.
		/// </summary>
		public bool Authentificated
		{
            get 
            {
                return this.clientApi.Authentificated;
            }
		}

		/// <summary>
		/// Call this method for authentify user.
		/// </summary>
		/// <param name="username">Username.</param>
		/// <param name="password">Password.</param>
		/// <returns>Resultcode.</returns>
		public ResultCode Login(string username, string password)
		{
			try
			{
                // A second login is refused while an account is set; Logout must clear it before
                // another user can authenticate.
                if (Authentificated)
                {
                    LogReturnedResultCode("Login", ResultCode.AlreadyAuthenticated);
                    return ResultCode.AlreadyAuthenticated;
                }
		
                // A new ClientAPI is created before authenticating, so a failed attempt also
                // discards the previous instance and any proxy settings applied to it.
                clientApi = new ClientAPI();
                ResultCode rc = (ResultCode)clientApi.Authenticate(username, password);

				LogReturnedResultCode("Login", rc);
				return rc;
            }
			catch (Exception ex)
			{
				LanriVo.SysLog.LogError(LanriVo.TypeLog.APPCHECK, ex, 
					"Login method, result = ResultCode.UnexpectedError");
				return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Logout method.
        /// </summary>
        /// <returns>Result code</returns>
        public ResultCode Logout()
        {
            // Logout only clears the account; tracked recoveries and remembered statuses stay in
            // the tables and keep running.
            clientApi.Account = null;
            LogReturnedResultCode("Logout", ResultCode.Success);
            return ResultCode.Success;
        }

        #region Proxy settings
        /// <summary>
        /// Save proxy settings.
        /// </summary>
        /// <param name="enableProxy">Indicate, that proxy should use.</param>
        /// <param name="address">Proxy address.</param>
        /// <param name="port">Proxy port.</param>
        /// <param name="username">Username for authorization on proxy </param>
        /// <param name="password">Password for authorization on proxy </param>
        /// <returns>Result of operation.</returns>
        public ResultCode SetProxySettings(bool enableProxy, string address, 
            int port, string username, string password)

        {
            if (!clientApi.SetProxySettings(enableProxy, address, port, username,
                password))
            {
                LanriVo.SysLog.Trace(LanriVo.TypeLog.APPCHECK, 
                    "SetupProxySettings method, result = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
            return ResultCode.Success;
        }

        /// <summary>
        /// Get proxy settings.
        /// </summary>
        /// <param name="enableProxy">Indicate, that proxy should use.</param>
        /// <param name="address">Proxy address.</param>
        /// <param name="port">Proxy port.</param>
        /// <param name="username">Username for authorization on proxy</param>
        /// <param name="password">Password for authorization on proxy</param>
        /// <returns>Result of operation.</returns>
        public ResultCode GetProxySettings(out bool enableProxy, out string address, 
            out int port, out string username, out string password)
        {
            if (!clientApi.GetProxySettings(out enableProxy, out address, 
                out port, out username, out password))
            {
                LanriVo.SysLog.Trace(LanriVo.TypeLog.APPCHECK, 
                    "GetProxySettings method, result = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
            return ResultCode.Success;
        }
        #endregion

        /// <summary>
        /// Default constructor.
        /// </summary>
		public LocalRecoveryApi()
		{
            // Both tables start empty; every key put into them is a FileInfo.FullName, so relative
            // and absolute spellings of one backup file map to the same entry.
            clientApi = new ClientAPI();
            runnedRecoveries = new Hashtable();
            recoveryStatuses = new Hashtable();
        }

		/// <summary>
		/// Restore files from local backup file.
		/// </summary>
		/// <param name="backupFileName">Backup file name.</param>
		/// <param name="filesToRecover">Restored files.</param>
		/// <param name="directoriesToRecover">Restored directories.</param>
		/// <returns>Result of operation.</returns>
		public ResultCode RunRecovery(string backupFileName,
			string[] filesToRecover, string[] directoriesToRecover)

		{
			if (!Authentificated)
			{
                LogReturnedResultCode("RunRecovery", ResultCode.UserNotAuthenticated);
				return ResultCode.UserNotAuthenticated;
			}

			try
			{
				// Normalising to the full path makes the duplicate check below independent of how
				// the caller spelled the path; an invalid path throws here and ends as
				// UnexpectedError.
				FileInfo fileInfo = new FileInfo(backupFileName);

				ResultCode resultCode;

				// Only one recovery per backup file may run at a time; a second request for the
				// same file gets LBAPI_RecoveryIsAlreadyRunning.
				if (!runnedRecoveries.Contains(fileInfo.FullName))
				{
					// remove if contains
					if(recoveryStatuses.ContainsKey(fileInfo.FullName))
					{
						// A finished run's remembered status is dropped so GetRecoveryStatus
						// cannot report the old result for the new run.
						recoveryStatuses.Remove(fileInfo.FullName);
					}

					try
					{
						// The resultCode set by this constructor is overwritten by RecoverBackup
						// below and never checked on its own.
						Recover recover = new Recover(fileInfo.FullName, out resultCode);
                        
						//Subscribe on events
                        recover.RecoveryFinished -= new RecoveryResultEventHandler(
							recover_RecoveryFinished);
                        // Removing before adding keeps each handler attached once, so a status is
                        // not remembered twice per event.
                        recover.RecoveryFinished += new RecoveryResultEventHandler(
                            recover_RecoveryFinished);

                        recover.OnProgress -= new RecoveryProgressEventHandler(
							recover_OnProgress);
                        recover.OnProgress += new RecoveryProgressEventHandler(
                            recover_OnProgress);

                        recover.OnFailedProgress -= new FailedRecoveryProgressEventHandler(
							recover_OnFailedProgress);
                        recover.OnFailedProgress += new FailedRecoveryProgressEventHandler(
                            recover_OnFailedProgress);
					
						//Add recovery to list of runned recoveries
						runnedRecoveries.Add(fileInfo.FullName, recover);
					
						// The simple form always overwrites existing files; use
						// RunExtendedRecovery to choose another overwrite mode, target path or
						// password.
						RecoveryProperties recoveryProperties = new RecoveryProperties();
						recoveryProperties.FilesToRecover = filesToRecover;
						recoveryProperties.DirectoriesToRecover = directoriesToRecover;
						recoveryProperties.OverwriteMode = LocalOverwriteMode.OverwriteAll;


						//Run recovery
						resultCode = recover.RecoverBackup(recoveryProperties);
						// The entry is added before starting so events raised during RecoverBackup
						// find it; on failure it is removed so the file can be retried.
						if (resultCode != ResultCode.Success)
						{
                            LogReturnedResultCode("RunRecovery", resultCode);
							//Backup is not running
							runnedRecoveries.Remove(fileInfo.FullName);
						}
					}
					catch(Exception ex)
					{
                        LanriVo.SysLog.LogError(LanriVo.TypeLog.APPCHECK, ex,
                            "LocalBackupApi.RunRecovery(). Can't run recovery for backup file {0}",
                            backupFileName);
						// Any exception while creating or starting the COM recovery is reported as
						// this code, and the entry is removed so the file is not left marked as
						// running.
						resultCode = ResultCode.LBAPI_CannotCreateCOMObject;
						if (runnedRecoveries.ContainsKey(fileInfo.FullName))
						{
							runnedRecoveries.Remove(fileInfo.FullName);
						}
					}
				}
				else
				{
					resultCode = ResultCode.LBAPI_RecoveryIsAlreadyRunning;
				}

                LogReturnedResultCode("RunRecovery", resultCode);
				return resultCode;
			}
			catch (Exception ex)
			{
				LanriVo.SysLog.LogError(LanriVo.TypeLog.APPCHECK, ex, 
					"RunRecovery method, result = ResultCode.UnexpectedError");
				return ResultCode.UnexpectedError;
			}
		}

	
		/// <summary>
		/// Restore files from local backup file with extended recovery properties.
		/// </summary>
		/// <param name="backupFileName">Backup file name.</param>
		/// <param name="filesToRecover">Restored files.</param>
		/// <param name="directoriesToRecover">Restored directories.</param>
		/// <param name="recoveryProperties">Extended recovery properyer.</param>
		/// <returns>Result of operation.</returns>
		public ResultCode RunExtendedRecovery(string backupFileName, 
			string[] filesToRecover, string[] directoriesToRecover, 
			LocalRecoveryProperty recoveryProperties)
		{
			if (!Authentificated)
			{
				LanriVo.SysLog.Trace(LanriVo.TypeLog.APPPROBLEM, 
					"RunExtendedRecovery = ResultCode.UserNotAuthenticated");
				return ResultCode.UserNotAuthenticated;
			}

			try
			{
				FileInfo fileInfo = new FileInfo(backupFileName);

				ResultCode resultCode;

                if (!runnedRecoveries.Contains(fileInfo.FullName))
				{
					// remove if contains
					if(recoveryStatuses.ContainsKey(fileInfo.FullName))
					{
						recoveryStatuses.Remove(fileInfo.FullName);
					}

					try
					{
						// Same flow as RunRecovery, but the caller's properties supply the
						// overwrite mode, path, password and flags; a null recoveryProperties
						// throws inside the inner try and is reported as
						// LBAPI_CannotCreateCOMObject.
						Recover recover = new Recover(fileInfo.FullName, out resultCode);

						//Subscribe on events
						recover.RecoveryFinished -= new RecoveryResultEventHandler(
							recover_RecoveryFinished);
                            recover.RecoveryFinished += new RecoveryResultEventHandler(
							recover_RecoveryFinished);

						recover.OnProgress -= new RecoveryProgressEventHandler(
							recover_OnProgress);
                            recover.OnProgress += new RecoveryProgressEventHandler(
							recover_OnProgress);

						recover.OnFailedProgress -= new FailedRecoveryProgressEventHandler(
							recover_OnFailedProgress);
                            recover.OnFailedProgress += new FailedRecoveryProgressEventHandler(
							recover_OnFailedProgress);
					
						

						// Only the listed fields are copied into the helper properties; the
						// caller's object is not kept.
						RecoveryProperties recoveryHelperProperties = new RecoveryProperties();
						recoveryHelperProperties.FilesToRecover = filesToRecover;
						recoveryHelperProperties.DirectoriesToRecover = directoriesToRecover;

						recoveryHelperProperties.OverwriteMode = recoveryProperties.OverwriteMode;
						
						recoveryHelperProperties.Password = recoveryProperties.Password;
						recoveryHelperProperties.RecoveryPath = recoveryProperties.RecoveryPath;
						recoveryHelperProperties.SetCurrentDateTime = recoveryProperties.SetCurrentDateTime;
						recoveryHelperProperties.SetFileSystemPrivileges = recoveryProperties.SetFileSystemPrivileges;

						//Add recovery to list of runned recoveries
						runnedRecoveries.Add(fileInfo.FullName, recover);
					
						//Run recovery
						resultCode = recover.RecoverBackup(recoveryHelperProperties);

						if (resultCode != ResultCode.Success)
						{
							//Backup is not running
							runnedRecoveries.Remove(fileInfo.FullName);
						}
					}
					catch(Exception ex)
					{
                        LanriVo.SysLog.LogError(LanriVo.TypeLog.APPCHECK, ex,
                            "LocalBackupApi.RunExtendedRecovery(). Can't run recovery for backup file {0}",
                            backupFileName);
						resultCode = ResultCode.LBAPI_CannotCreateCOMObject;
						if (runnedRecoveries.ContainsKey(fileInfo.FullName))
						{
							runnedRecoveries.Remove(fileInfo.FullName);
						}
					}
				}
				else
				{
					resultCode = ResultCode.LBAPI_RecoveryIsAlreadyRunning;
				}

				LogReturnedResultCode("RunExtendedRecovery", resultCode);
				return resultCode;
			}
			catch (Exception ex)
			{
				LanriVo.SysLog.LogError(LanriVo.TypeLog.APPCHECK, ex, 
					"RunExtendedRecovery method, result = ResultCode.UnexpectedError");
				return ResultCode.UnexpectedError;
			}
		}

        /// <summary>
		/// Cancel recovery of local backup file.
		/// </summary>
		/// <param name="backupFileName">Backup file name.</param>
        public ResultCode CancelRecovery(string backupFileName)
        {
            if (!Authentificated)
            {
                LanriVo.SysLog.Trace(LanriVo.TypeLog.APPPROBLEM, 
                    "CancelRecovery(string backupFileName) = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                FileInfo fileInfo = new FileInfo(backupFileName);

                // Hashtable indexing returns null for a missing key, which becomes
                // LBAPI_RecoveryNotRunned instead of an exception.
                Recover recover = (Recover)runnedRecoveries[fileInfo.FullName];

                ResultCode resultCode;

                if (recover != null)
                {
                    // The entry is not removed here; it leaves the table when the recovery raises
                    // its finished or failed event.
                    resultCode = recover.CancelBackup();
                }
                else
                {
                    resultCode = ResultCode.LBAPI_RecoveryNotRunned;
                }

                LogReturnedResultCode("CancelRecovery", resultCode);
                return resultCode;
            }
            catch (Exception ex)
            {
				LanriVo.SysLog.LogError(LanriVo.TypeLog.APPCHECK, ex, 
					"CancelRecovery method, result = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
        }

		/// <summary>
		/// Return current status of recovery.
		/// </summary>
		/// <param name="backupFileName">Recovering backup file path.</param>
		/// <param name="statusProperties">Out. Current recovery status</param>
        public ResultCode GetRecoveryStatus(string backupFileName, 
            out LocalRecoveryStatusProperty statusProperties)
        {
            // Assigned first so the out value is never null, even when the user is not
            // authenticated.
            statusProperties = new LocalRecoveryStatusProperty();

            if (!Authentificated)
            {
                LanriVo.SysLog.Trace(LanriVo.TypeLog.APPPROBLEM, 
                    "GetRecoveryStatus(string backupFileName, out LocalRecoveryStatusProperty[] statusProperties) = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }
			
            try
            {
                ResultCode resultCode = GetAndRememberRecoveryStatus(backupFileName, out statusProperties);
            
                LogReturnedResultCode("GetRecoveryStatus", resultCode);
                return resultCode;
            }
            catch (Exception ex)
            {
				LanriVo.SysLog.LogError(LanriVo.TypeLog.APPCHECK, ex,
					"GetRecoveryStatus method, result = ResultCode.UnexpectedError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Return current status of recovery.
        /// </summary>
        /// <param name="backupPath">Recovering backup file path.</param>
        /// <param name="statusProperties">Out. Current recovery status.</param>
		private ResultCode GetAndRememberRecoveryStatus(string backupPath, 
			out LocalRecoveryStatusProperty statusProperties)
		{
			// Status lookup order is running recovery first, then the last remembered status, else
			// LBAPI_RecoveryNotRunned.
			statusProperties = new LocalRecoveryStatusProperty();

            FileInfo backupFileInfo = new FileInfo (backupPath);

			if (!runnedRecoveries.Contains(backupFileInfo.FullName))
			{
				if(recoveryStatuses.Contains(backupFileInfo.FullName))
				{
					// After a run ends, the status captured by the last event is returned, so
					// callers can still read the final outcome.
					statusProperties = (LocalRecoveryStatusProperty)recoveryStatuses[backupFileInfo.FullName];
					return ResultCode.Success;
				}
				return ResultCode.LBAPI_RecoveryNotRunned;
			}

			ResultCode result = DoGetRecoveryStatusFromRunnedRecovery(backupFileInfo.FullName, out statusProperties);
			if (result == ResultCode.Success)
			{
				if (!recoveryStatuses.ContainsKey(backupFileInfo.FullName))
				{
					// Adding a null placeholder and then assigning lets the same code both insert
					// and update the entry.
					recoveryStatuses.Add(backupFileInfo.FullName, null);
				}

				recoveryStatuses[backupFileInfo.FullName] = statusProperties;
			}
			return result;
		}

		/// <summary>
		/// Return current status of recovery from runned recoveries.
		/// </summary>
		/// <param name="backupFileName">Recovering backup file name.</param>
		/// <param name="statusProperties">Out. Current recovery status.</param>
		private ResultCode DoGetRecoveryStatusFromRunnedRecovery(string backupFileName,
			out LocalRecoveryStatusProperty statusProperties)
        {
			// The argument is already a full path; wrapping it again is harmless and keeps the key
			// form consistent.
			FileInfo fileInfo = new FileInfo(backupFileName);

			statusProperties = new LocalRecoveryStatusProperty();

            // get runned recovery
            if (!runnedRecoveries.Contains(fileInfo.FullName))
            {
                return ResultCode.LBAPI_UnknownError;
            }

			Recover recover = (Recover)runnedRecoveries[fileInfo.FullName];
			if (recover == null)
			{
				return ResultCode.LBAPI_UnknownError;
			}

			LocalRecoveryStatus status = recover.RecoveryStatus;
			statusProperties.Status = status;

			// Item counts are filled only while the recovery is active; in other states they stay
			// 0 and the name stays null.
			if (status == LocalRecoveryStatus.RecoveryStarted ||
				status == LocalRecoveryStatus.ProgressStarted)
			{
				uint currentItemNumber, totalItems;
				string currentItemName;
                bool ifFormat;

				// The format flag returned by the progress call is read but not passed on.
				recover.GetRecoveryProgress(out currentItemNumber, 
					out totalItems, out currentItemName, out ifFormat);

				statusProperties.CurrentRecoveryItemName = currentItemName;
				statusProperties.CurrentRecoveryItemNumber = currentItemNumber;
				statusProperties.TotalRecoveryItems = totalItems;
			}
           
            return ResultCode.Success;
        }

		/// <summary>
		/// LocalRecoveryApi method call logging - return result code.
		/// </summary>
		/// <param name="methodName">Called method name.</param>
		/// <param name="result">Method result.</param>
		private void LogReturnedResultCode(string methodName, ResultCode result)
		{
			LanriVo.SysLog.Trace(LanriVo.TypeLog.APPPROBLEM,
				"{0}. Return result code {1}", methodName, result);
		}

		/// <summary>
		/// Handles recovery progress event.
		/// </summary>
		/// <param name="source">Recover method.</param>
		/// <param name="args">Recovery pregress event args.</param>
		private void recover_OnProgress(
			object source, 
			RecoveryProgressEventArgs args)
		{
			Recover recover = source as Recover;
			if (recover != null)
			{
                // The event source's own file name is used as the key, so the lookup matches the
                // key used when the recovery was registered.
                FileInfo fileInfo = new FileInfo (recover.BackupFileName);

				LocalRecoveryStatusProperty statusProperties;

				// Remember recovery status
				GetAndRememberRecoveryStatus(fileInfo.FullName, out statusProperties);
			}
		}

		/// <summary>
		/// Handles recovery failed progress event.
		/// </summary>
		private void recover_OnFailedProgress(
			object source, 
			FailedRecoveryProgressEventArgs args)
		{
			Recover recover = source as Recover;
			if (recover != null)
			{
                // The status is remembered before the entry is removed; reversing the order would
                // lose the final status because lookups fall back to the remembered table once the
                // entry is gone.
                FileInfo fileInfo = new FileInfo(recover.BackupFileName);

				LocalRecoveryStatusProperty statusProperties;

				// Remember recovery status
				GetAndRememberRecoveryStatus(fileInfo.FullName, out statusProperties);


				if (runnedRecoveries.ContainsKey(fileInfo.FullName))
				{
					runnedRecoveries.Remove(fileInfo.FullName);
				}
			}
		}

		/// <summary>
		/// Handles recovery result event.
		/// </summary>
		private void recover_RecoveryFinished(
			object source, RecoveryResultEventArgs args)
		{
			Recover recover = source as Recover;
			if (recover != null)
			{
                // Same ordering as the failed handler: capture the final status while the recovery
                // is still registered, then unregister it.
                FileInfo fileInfo = new FileInfo(recover.BackupFileName);

				LocalRecoveryStatusProperty statusProperties;

				// Remember recovery status
				GetAndRememberRecoveryStatus(fileInfo.FullName, out statusProperties);


				if (runnedRecoveries.ContainsKey(fileInfo.FullName))
				{
					runnedRecoveries.Remove(fileInfo.FullName);
				}
			}
		}
		
    }
}
