using System;
using System.Runtime.InteropServices;
using RenroZo;
using SOSLibrary;
using SOSLibrary.Recovery;
using SOSLibrary.SosClasses;
using SOSLibrary.TaskSheduler;
using CyveTix;
using CyveTix.Backup;
using CyveTix.Recovery;
using LanriVo;

namespace RenroZo
{
    /// <summary>
    /// Interface API for Ixrotix 4.1, interface for com component creation
    /// </summary>
	[Guid("EAA4B337-BB61-4960-A1AC-32C9BB7B766C")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IObnoVel
    {
        void Initialize();
        int Login(string username, string password);
        int StartOnlineBackupWizard();
        int StartOnlineRestoreWizard();
        int GetBackupStatus(int days, out bool isBackupConfigured, out int numSuccessfulBackups, out int numFailedBackups);
        int GetFileVersions(string filePath, out int versionNumber);
        int RecoverFile(string sourceFilePath, string destinationFolder, int versionNumber);
        void Dispose();
    }

	[Guid("F2D2B95A-099D-41a5-9253-4669F83CEF36")]
	public class ObnoVel : IObnoVel
	{
		/// <summary>
		/// Return codes
		/// </summary>
		private const int SUCCESS = 0;
		private const int FAILED_LOGIN = 1;
		/// <summary>
		/// Shares the value 1 with FAILED_LOGIN, so a COM caller cannot tell a rejected login from
		/// a login that was never completed.
		/// </summary>
		private const int USER_NOT_AUTHENTICATED = 1;
		/// <summary>
		/// Operation was cancelled by user
		/// </summary>
		private const int USER_CANCELLED = 2;
		private const int GENERAL_ERROR = 3;


		private ClientAPI _clientApi;

        private void SetCulture()
        {
            // Each COM entry point calls this because a COM caller's thread may carry a different
            // culture, which would affect dialog text and date formatting.
            System.Threading.Thread.CurrentThread.CurrentUICulture = AppSettings.Culture;
            System.Threading.Thread.CurrentThread.CurrentCulture = AppSettings.SpecificCulture;
        }

		/// <summary>
		/// Authenticates with the online backup service.
		/// </summary>
		/// <param name="username">Account login.</param>
		/// <param name="password">Account password.</param>
		/// <returns>SUCCESS or FAILED_LOGIN</returns>
		public int Login(string username, string password)
		{
            try
            {
                SetCulture();
                SOSLibrary.AuthenticationUser.LoginResult result = _clientApi.Login(username, password);
                if (result == SOSLibrary.AuthenticationUser.LoginResult.SUCCESS)
                {
                    return SUCCESS;
                }
                else
                {
                    return FAILED_LOGIN;
                }
            }
            catch(SosApiException ex)
			{
                SysLog.LogError(ex, "Error at Login()");
                return FAILED_LOGIN;
            }
		}
		
		/// <summary>
		/// This function shows log in dialog box.
		/// </summary>
		/// <returns></returns>
		private bool ShowLogin()
		{
			// Show log in dialog box 
			SStorageLib.IxroTixLogin loginDialog = new SStorageLib.IxroTixLogin();
			loginDialog.ShowDialog();

			// User cancelled login
			if (loginDialog.DialogResult == System.Windows.Forms.DialogResult.Cancel)
			{
				return false;
			}
			
			// Login was ok
			string login = loginDialog.GetLogin;
			string password = loginDialog.GetPassword;
			int result = Login(login, password);
			if (result != SUCCESS)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// SOSAPI Initialize
		/// </summary>
		public void Initialize()
		{
			SetCulture();
            // The database file is checked before the client is created, and Initialize must run
            // before any other member, since they all use _clientApi.
            DBFileManager.CheckExistDBFile();
			// Initialize sosapi
			_clientApi = new ClientAPI();
		}

		/// <summary>
		/// Online backup wizard starter
		/// </summary>
		/// <returns></returns>
		public int StartOnlineBackupWizard()
		{
			try
			{
                SetCulture();
				// Check authentication (attempt login if needed)
				if (!_clientApi.Authentificated && !ShowLogin())
				{
					return USER_NOT_AUTHENTICATED;
				}

				// Create backup wizard
				WizardForm backupWizard = OnlineWizardFactory.Instance.CreateOnlineBackupWizardForm();
				backupWizard.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen; 
				// The cast assumes the factory's backup form always holds an
				// OnlineBackupContainer; any other container throws and becomes GENERAL_ERROR.
				OnlineBackupContainer onlineBackupContainer = (OnlineBackupContainer)backupWizard.WizardContainer;
				// The account is set before the buttons and tree are refreshed so that both are
				// built for the signed-in user.
				onlineBackupContainer.Account = _clientApi.Account;
				onlineBackupContainer.RefreshButtonsState();
				onlineBackupContainer.FillTreeView();
				backupWizard.ShowDialog();

				switch (backupWizard.FinishResult)
				{
					case FinishResult.OK:
						// Wizard Finished
						return SUCCESS;
					// Error and DiskSpaceError fall through to the same USER_CANCELLED return as
					// ContinueWithError.
					case FinishResult.Error:
					case FinishResult.DiskSpaceError:
						// Backup got cancelled whilst running
					case FinishResult.ContinueWithError:
						return USER_CANCELLED;
				}
			}
			catch (Exception ex)
			{
                SysLog.LogError(ex, "Exception occured while running StartOnlineBackupWizard()");
                return GENERAL_ERROR;
			}

			// Reached only when FinishResult is a value not listed in the switch.
			return GENERAL_ERROR;
		}
		
		/// <summary>
		/// Recovery wizard starter
		/// </summary>
		/// <returns></returns>
		public int StartOnlineRestoreWizard()
		{
			try
			{
				SetCulture();
				// Check authentication (attempt login if needed)
				if (!_clientApi.Authentificated && !ShowLogin())
				{
					return USER_NOT_AUTHENTICATED;
				}
				
				// Create recovery wizard
				SStorageLib.Global._Account = _clientApi.Account;
				WizardForm recoveryWizard = OnlineWizardFactory.Instance.CreateRecoveryBackupWizardForm(SStorageLib.Global._Account);
				recoveryWizard.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen; 
				recoveryWizard.ShowDialog();

				switch (recoveryWizard.FinishResult)
				{
					case FinishResult.OK:
						// Wizard Finished
						return SUCCESS;
					case FinishResult.Error:
					case FinishResult.DiskSpaceError:
						// Recover got cancelled whilst running
					case FinishResult.ContinueWithError:
						return USER_CANCELLED;
				}
			}
			catch (Exception ex)
			{
                SysLog.LogError(ex, "Exception occured while running StartOnlineRestoreWizard()");
                return GENERAL_ERROR;
			}
			
			return GENERAL_ERROR;
		}

		/// <summary>
		/// Returns backup status
		/// </summary>
		/// <param name="days">Days</param>
		/// <param name="isBackupConfigured">Return value telling whether anything is set up for backup</param>
		/// <param name="numSuccessfulBackups">Return value with number of successful backups in specified days</param>
		/// <param name="numScheduledBackups">Return value with number of scheduled backups in specified days</param>
		/// <returns>Return code</returns>
		public int GetBackupStatus(int days, out bool isBackupConfigured, out int numSuccessfulBackups, out int numScheduledBackups)
		{
            try
            {
            	SetCulture();
            	// Check authentication (attempt login if needed)
            	if (!_clientApi.Authentificated && !ShowLogin())
            	{
            		numScheduledBackups = 0;
            		numSuccessfulBackups = 0;
            		isBackupConfigured = false;
            		return USER_NOT_AUTHENTICATED;
            	}
            	
            	
            	// calculate start and end date
				DateTime startDate = DateTime.Now.AddDays(-days);
            	DateTime endDate = DateTime.Now;

            	// get number of backups and number of successful backups
            	int numBackups;
            	// The total backup count comes back but is not returned to the caller; only the
            	// successful count is.
            	GetNumberOfBackups(startDate,endDate,"Complete", out numBackups, out numSuccessfulBackups);
            	// The fourth out value is filled with scheduled runs, not failed backups, whatever
            	// the interface parameter is called.
            	numScheduledBackups = TaskService.CountShouldOccurred(days);
            	isBackupConfigured = IsBackupConfigured();

            	return SUCCESS;
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "Exception occured while running GetBackupStatus()");
                numSuccessfulBackups = 0;
                numScheduledBackups = 0;
                isBackupConfigured = false;
            }

            return GENERAL_ERROR;
		}

		/// <summary>
		/// Returns number of versions
		/// </summary>
		/// <param name="filePath">File path</param>
		/// <param name="versionNumber">Number of avaliable version</param>
		/// <returns>Return code</returns>
		public int GetFileVersions(string filePath, out int versionNumber)
		{
			versionNumber = 0;
            try
            {
            	SetCulture();
            	// Check authentication (attempt login if needed)
            	if (!_clientApi.Authentificated && !ShowLogin())
            	{
            		return USER_NOT_AUTHENTICATED;
            	}
            	// Refresh database
            	_clientApi.RefreshDataFromServer();
            	
            	// Get versions count
				string query = @"SELECT count( *) as count_versions
					FROM tbl_Recover
					WHERE
					tSysName=? AND
					tClientFname=? AND
					tUserName =?";
            	// Parameters are bound by position and must follow the order of the ?
            	// placeholders: machine, file path (in the store's backslash form), login.
            	object[] param = new object[] {Environment.MachineName, filePath.Replace(System.IO.Path.DirectorySeparatorChar, '\\'), _clientApi.Account.Login};

            	System.Data.DataTable versionTable = DBManager.GetDataTable(query, param);
            	
            	// Error
            	if (versionTable == null)
            	{
            		return GENERAL_ERROR;
            	}

            	// Return versions count
            	int numVersions = (int)versionTable.Rows[0]["count_versions"];
            	versionNumber = numVersions;
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "Exception occured while running GetBackupStatus()");
                return GENERAL_ERROR;
            }

            return SUCCESS;
		}

		public int RecoverFile(string sourceFilePath, string destinationFolder, int versionNumber)
		{
            try
            {
				SetCulture();
				
				// Check authentication (attempt login if needed)
				if (!_clientApi.Authentificated && !ShowLogin())
				{
					return USER_NOT_AUTHENTICATED;
				}

				// Select file details 
				string query = @"
					SELECT tVlistpk, tDeltapk, nVer
					FROM tbl_Recover
					WHERE
					tSysName=? AND
					tClientFname=? AND
					tUserName =? AND
					nVer = ?";
				// Only rows for this machine and this account match, so versions of the file
				// backed up elsewhere cannot be restored here.
				object[] param = new object[] {Environment.MachineName, sourceFilePath.Replace(System.IO.Path.DirectorySeparatorChar, '\\'), _clientApi.Account.Login, versionNumber};

				System.Data.DataTable recoverTable = DBManager.GetDataTable(query, param);

				// Check result
				if ((recoverTable == null) || (recoverTable.Rows.Count == 0))
				{
					// No rows in tblRecover
					SysLog.Trace("No rows in tblRecover");
					return GENERAL_ERROR;
				}

				// If several rows share the same version number, only the first is restored.
				System.Data.DataRow row = recoverTable.Rows[0];

				// Get pk
				string backupversion = string.Format("{0}?{1}", row["tVlistpk"], row["tDeltapk"]);
				System.Collections.Specialized.StringCollection backupList = new System.Collections.Specialized.StringCollection();
				backupList.Add(backupversion);

				// Run recover
                RecoveryProcessor recovery = new RecoveryProcessor(_clientApi.Account, backupList, destinationFolder, false, new OverrideCallback(OverrideFileCallback));
				RecoverResult result = recovery.Run();
				switch (result)
				{
					// A partial restore is reported as USER_CANCELLED, the same code the wizards
					// use.
					case RecoverResult.SomeFilesFailed:
						return USER_CANCELLED;
					case RecoverResult.Failed:
						return GENERAL_ERROR;
					// Any result other than SomeFilesFailed or Failed counts as success.
					default:
						return SUCCESS;
				}

            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "Exception occured while running GetBackupStatus()");
                return GENERAL_ERROR;
            }
           
		}
        
        /// <summary>
        /// Existing files in the destination folder are always overwritten without asking.
        /// </summary>
        private OverrideAction OverrideFileCallback(string fileName)
		{
		    return OverrideAction.OverrideAll;
		}

		/// <summary>
		/// Replaces the client with a fresh, unauthenticated instance rather than releasing it, so
		/// the next call prompts for login again.
		/// </summary>
		public void Dispose()
		{
		    // Create new object
		    _clientApi = new ClientAPI();
		}

        private void GetNumberOfBackups(DateTime startDate, DateTime endDate, string successString, out int numOfBackups, out int numSuccessfulBackups)
        {
            string query = "select tStatus, dStarted from tbl_historymaster where dStarted >= ? and dStarted <= ?";
            // Dates are passed as dates: the database compares them in the sortable form in which
            // dStarted is stored (a "G"-formatted string never matched it).
            System.Data.DataTable dataTable = DBManager.GetDataTable(query, startDate, endDate);
            try
            {
                numOfBackups = dataTable.Rows.Count;
                // Builds a DataTable filter expression; a successString containing a single quote
                // would break the expression. Only "Complete" is passed here.
                numSuccessfulBackups = dataTable.Select(string.Format("tStatus = '{0}'", successString)).Length;
            }
            catch (NullReferenceException ex)
            {
                SysLog.LogError(ex, "Unable to retrieve information from table tbl_historymaster.");
                numOfBackups = 0;
                numSuccessfulBackups = 0;
            }
        }

        private bool IsBackupConfigured()
        {
            System.Data.DataTable protectedFilesTable = DBManager.GetDataTable("SELECT * FROM tbl_protect");
            System.Data.DataTable onDemandDirectoryTable = DBManager.GetDataTable("SELECT * FROM tbl_dirlist");
            try
            {
                // Counts as configured when at least one protected file or on-demand directory
                // exists.
                if (onDemandDirectoryTable.Rows.Count + protectedFilesTable.Rows.Count > 0)
                    return true;
            }
            catch (NullReferenceException ex)
            {
                SysLog.LogError(ex, "Unable to retrieve information from tables tbl_protect and tbl_dirlist");
                return false;
            }
            return false;
        }
    }
}
