/*
 * Runs the main window around one logged-in account held in Global.Account. Loading or switching
 * accounts goes through Login, which tries silent sign-in and then the login dialog, and on
 * success InitializeForm builds the account and saves the session. After that the form or the
 * wizard is shown. The online-storage tab swaps an explorer view and a search view into one panel,
 * and a command binder links each view's commands to the toolbar buttons and task links. The
 * backup tab offers a drag list, an explorer-style protect step, a search by file extension and a
 * schedule editor. Refresh runs a background service whose callbacks come back to the UI thread
 * through Invoke.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.Collections.Specialized;
using System.Globalization;

using SosLibrary;

using CyveTix;
using CyveTix.Backup;
using CyveTix.Recovery;

using DorbeVex.UI;
using DorbeVex.Common;
using DorbeVex.Common.Extensions;
using DorbeVex.Integration.Shell;
using DorbeVex.Library.AuthenticationUser;
using DorbeVex.Library.Core;
using DorbeVex.Library.WSClientService;

using SOSLibrary;
using SOSLibrary.SosClasses;
using SOSLibrary.TaskSheduler;
using SOSLibrary.Recovery;
using SOSLibrary.RecoveryInfo;

using SStorageLib.WizardHomePages;

using AccountNet = SOSLibrary.Account; 

namespace SStorageLib
{
    public partial class FrmMain : SOSForm
    {
 
        /// <summary>
        /// Login tries these credentials first, but only when m_Login is not empty. With the empty
        /// values set here, Login goes straight to auto-login or to the dialog.
        /// </summary>
        private readonly string m_Login = "";
        private readonly string m_Password = "";
        /// <summary>
        /// Handed to the wizard as SosFile. The Load handler and SwitchUserAccount also show the
        /// wizard when it is not null, and every path that shows the wizard resets it to null, so
        /// each value is used once.
        /// </summary>
        private static string sosFile;

        /// <summary>
        /// Sent UPDATE_CACHE after a login, after an account switch and when the application
        /// closes, each time once the session state has been saved.
        /// </summary>
        readonly IOverlayObserver observer = new OverlayObserver();

        /// <summary>
        /// Persisted login state. InitializeForm sets UserLoggedIn true and the login, while a
        /// failed Login and SwitchUserAccount clear both. Each change is followed by Save.
        /// </summary>
        private readonly Session session = new Session();

        /// <summary>
        /// Created lazily by the ControlExplorer and ControlSearch properties. SwitchUserAccount
        /// sets them to null so the next access rebuilds them for the new account.
        /// </summary>
        UserControls.ControlExplorer controlExplorer;
        UserControls.ControlSearch controlSearch;
        /// <summary>
        /// Only one binder is live at a time. The binder for the view being removed from
        /// pnlOnlineStorageCenter is disposed, then a new one is made for the incoming view.
        /// </summary>
        UserControls.CommandBinder explorerCommandBinder = new UserControls.CommandBinder();
        UserControls.CommandBinder searchCommandBinder = new UserControls.CommandBinder();

        Explorer grdExplorer;
        OnlineBackupStep1 onlineBackupStep;

        /// <summary>
        /// Builds only the designer controls. Login, account setup and tab filling happen later in
        /// Handler_frmMain_Load.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();

            
        }

        OnlineBackupStep1 OnlineBackupStep
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                // The step is built once per account. SizeOverflow is subscribed here only, so the
                // handler is attached a single time, and the protect list is cleared before it is
                // refilled for the current account.
                if (onlineBackupStep == null)
                {
                    onlineBackupStep = OnlineWizardFactory.Instance.CreateOnlineBackupStep1();
                    onlineBackupStep.ForeColor = Color.Black;
                    onlineBackupStep.SizeOverflow += new EventHandler(OnlineBackupStepSizeOverflow);
                    onlineBackupStep.Dock = DockStyle.Fill;
                    onlineBackupStep.ucDirsAndFilesProtect.ProtectManager.Clear();
                    onlineBackupStep.SetAccount(Global.Account);
                    onlineBackupStep.SetSpacesValues();
                    onlineBackupStep.FillProtectedList();
                    onlineBackupStep.FillTree();
                }
                // The tab handler calls SetAccount, SetSpacesValues and FillProtectedList again on
                // every visit to the explorer page, so only the Clear, the FillTree call and the
                // event subscription are done once per instance.
                return onlineBackupStep;
            }
        }

        /// <summary>
        /// Built on first access from a GrdStorage bound to the Global.Account of that moment.
        /// Because it is cached, it keeps that account until grdExplorer is set to null, which
        /// SwitchUserAccount does.
        /// </summary>
        Explorer GrdExplorer
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                if (grdExplorer == null)
                {
                    GrdStorage storage = new GrdStorage(new NodeFactoryImpl(), Global.Account);
                    grdExplorer = new Explorer(storage);
                }
                return grdExplorer;
            }
        }

        UserControls.ControlExplorer ControlExplorer
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { 
                // Shares the GrdExplorer instance with the search view. Fill docking makes it take
                // the whole center panel when added.
                return controlExplorer ?? (controlExplorer = new UserControls.ControlExplorer (GrdExplorer) { Dock=DockStyle.Fill });
            }
        }

        UserControls.ControlSearch ControlSearch
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { 
                // Created over the same GrdExplorer as the explorer view, so both views read one
                // storage object.
                return controlSearch ?? (controlSearch = new UserControls.ControlSearch (GrdExplorer) { Dock=DockStyle.Fill });
            }
        }



        /// <summary>
        /// The session is closed and the overlay update is sent before Kill, because Kill ends the
        /// process.
        /// </summary>
        void CloseApplication()
        {
            Session.Close();

            observer.Notify(OverlayMessage.UPDATE_CACHE);

            Process.GetCurrentProcess().Kill();

            Close();
            Application.Exit();

        }

        /// <summary>
        /// Runs each time the form becomes visible with an account. It recalculates used space,
        /// forces the folders view on with its tree, and selects the details view.
        /// </summary>
        void FrmMain_VisibleChanged(object sender, EventArgs e)
        {
            if (Global.Account != null && Visible)
            {
                RefreshUsedSpace(Global.Account.CalculateUsedSpace());
                barBtnFolders.Checked = true;
                barBtnFolders_Click(this, null);
                // The view handler compares sender with each menu item, so passing
                // barBtnViewDetails selects the details view.
                barBtnView_SelectView_Click(barBtnViewDetails, null);
            }
        }

    #region Menu event handlers


        void miSwitchUserAccount_Click(object sender, EventArgs e)
        {
            SwitchUserAccount();
        }

        /// <summary>
        /// Logs out the current account and logs in again from an empty login dialog. If that
        /// fails, the application exits. Otherwise the account info is refreshed and the form or
        /// the wizard is shown.
        /// </summary>
        void SwitchUserAccount()
        {
            grdExplorer = null;
            tabControlClassic.SelectedTab = tabOnlineStorage;
            tcBackupModeExtra.SelectedTab = tpDrag;

            // Turns off auto-login and password saving so the stored credentials are not reused on
            // the next start.
            Settings.Session.AutoLogin = false;
            Settings.Session.SavePassword = false;
            Settings.Session.Save();

            // The form stays hidden while the login dialog is up and is shown again only at the
            // end.
            Visible = false;

            // The logged-out state is saved before the overlay notification, so the notification
            // goes out with the new state already stored.
            session.UserLoggedIn = false;
            session.Login = "";
            session.Save();


            observer.Notify(OverlayMessage.UPDATE_CACHE);
            SysLog.Debug("OverlayMessage.UPDATE_CACHE WAS SENT: AutoLogin = [{0}], UserLoggedIn = [{1}])", Settings.Session.AutoLogin, session.UserLoggedIn);
            // The cached views are dropped here. They are recreated lazily against the new account
            // on next use.
            controlExplorer = null;
            controlSearch = null;
            grdExplorer = null;
            // The old backup step is taken out of the explorer page and its SizeOverflow handler
            // is removed. The getter then builds and subscribes a fresh step for the next account.
            if (onlineBackupStep != null)
            {
                pnlExploreCompContainer.Controls.Remove(onlineBackupStep);
                onlineBackupStep.SizeOverflow -= OnlineBackupStepSizeOverflow;
                onlineBackupStep = null;
            }

            // ignoreAutoLogin=true skips the saved-session login, and EmptyLoginForm=true clears
            // the dialog's fields.
            if (!Login(true, true))
            {
                Application.Exit();
                return;
            }

            RefreshAccountInfo();

            // When the wizard is due, the form is left hidden, and ShowWizard decides from the
            // wizard's result whether to show it.
            if (!Settings.Session.ShowWizard) Visible = true;

            if (Settings.Session.ShowWizard || sosFile != null)
            {
                ShowWizard();
                sosFile = null;
            }
        }

    #endregion



        /// <summary>
        /// Fills the extension filter, selects the first tab, and logs in, possibly with the saved
        /// session. Then it either shows the form or starts the wizard, or exits if login fails.
        /// </summary>
        void Handler_frmMain_Load(object sender, EventArgs e)
        {
            // Kept hidden until login has succeeded.
            Visible = false;

            // Loads the known file types, removes the first entry, and selects what is now the
            // first item.
            FilesTypes.FillComboBoxByFilesTypes(cmbExtensions);
            cmbExtensions.Items.RemoveAt(0);
            cmbExtensions.SelectedItem = cmbExtensions.Items[0];
            cmbExtensions.SelectedIndex = 0;

            // This group entry holds several extensions in one string. The search tests whether
            // the file's extension occurs anywhere in the mask. For example, a file "a.xls" has
            // Extension ".xls", which is found inside this entry's FileExt, so it is listed.
            cmbExtensions.Items.Insert(0, new FileTypeWrapper(".doc, *.xls, *.mdb, *.ppt, *.pst",
                                                              Resources.SS_Main_CommonFile_MSOffice));
            cmbExtensions.Items.Add(new FileTypeWrapper(".doc", Resources.SS_Main_CommonFile_MSWord));
            cmbExtensions.Items.Add(new FileTypeWrapper(".xls", Resources.SS_Main_CommonFile_MSExcel));
            cmbExtensions.Items.Add(new FileTypeWrapper(".mdb", Resources.SS_Main_CommonFile_MSAccess));
            cmbExtensions.Items.Add(new FileTypeWrapper(".pst", Resources.SS_Main_CommonFile_MSOutlook));
            cmbExtensions.Items.Add(new FileTypeWrapper(".ppt", Resources.SS_Main_CommonFile_MSPowerpoint));
            cmbExtensions.Items.Add(new FileTypeWrapper(".eml", Resources.SS_Main_CommonFile_MSOutlookExpress));
            cmbExtensions.Items.Add(new FileTypeWrapper(".dat", Resources.SS_Main_CommonFile_Dat));
            cmbExtensions.Items.Add(new FileTypeWrapper(".pdf", Resources.SS_Main_CommonFile_PDF));

            // On first load Global.Account is normally still null, so the tab SelectedIndexChanged
            // handlers return at once.
            tabControlClassic.SelectedIndex = 0;
            tabControlClassic.SelectedTab = tabControlClassic.TabPages[0];
            tabControlClassic.SelectedIndex = 0; // Fires the SelectedIndexChanged event

            // ignoreAutoLogin=false lets a saved AutoLogin session sign in without showing the
            // dialog.
            if (!Login(false, false))
            {
                Application.Exit();
                return;
            }

            // RefreshAccountInfo reads Global.Account, which InitializeForm set inside Login.
            RefreshAccountInfo();

            if (!Settings.Session.ShowWizard) Visible = true;

            if (Settings.Session.ShowWizard || sosFile != null)
            {
                ShowWizard();
                sosFile = null;
            }
        }




        /// <summary>
        /// Applies the proxy settings, authenticates, and returns true only when the result is
        /// Success and the status is Active. In that case the credentials are stored in Global. Any
        /// other status shows a warning (an expired account goes through the account's own
        /// ShowExpired) and returns false. A failed result shows the message from
        /// GetLoginResultMessage.
        /// </summary>
        bool SilentLogin(string login, string password)
        {
            Settings.InternetSettings.ApplyProxy();
            LoginResult result = AuthManager.Authentication(login, password);
            UserAccountStatus accountStatus = AuthManager.AccountStatus;

            if (result == LoginResult.Success )
            {
                switch (accountStatus)
                {
                    case UserAccountStatus.Active:
                        Global.Login = login;
                        Global.Password = password;
                        return true;
                    case UserAccountStatus.Expired:
                        AccountNet accountNet = new AccountNet(login, password);
                        accountNet.ShowExpired();
                        SysLog.Debug("Account expired");
                        return false;
                    case UserAccountStatus.Locked:
                        SOSMessageBox.Show(this, "Account locked", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    case UserAccountStatus.Cancelled:
                        SOSMessageBox.Show(this, "Account cancelled", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        SysLog.Debug("Account cancelled");
                        return false;
                    case UserAccountStatus.Inactive:
                        SOSMessageBox.Show(this, "Account inactive", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        SysLog.Debug("Account inactive");
                        return false;
                    case UserAccountStatus.Suspended:
                        SOSMessageBox.Show(this, "Account inactive", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        SysLog.Debug("Account suspended");
                        return false;
                    default:
                        // Any status not listed above is shown as "Account " followed by its name
                        // in lower case.
                        string strAccountStatus = "Account " + accountStatus.ToString().ToLower();
                        SOSMessageBox.Show(this, strAccountStatus, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        SysLog.Debug(strAccountStatus);
                        return false;
                }
            }

            SOSMessageBox.Show(this, AuthManager.GetLoginResultMessage(result), MessageBoxButtons.OK, MessageBoxIcon.Error);

            return false;
        }

        /// <summary>
        /// Tries up to three sign-ins in order: the field credentials, then the saved auto-login
        /// session unless ignoreAutoLogin is set, then the login dialog. On success InitializeForm
        /// builds the account and the method returns true. On failure the session is saved as
        /// logged out and the method returns false.
        /// </summary>
        bool Login(bool ignoreAutoLogin, bool EmptyLoginForm)
        {
            bool loginSuccess = false;

            if (m_Login != "")
            {
                Global.Login = m_Login;
                Global.Password = m_Password;
                loginSuccess = SilentLogin(m_Login, m_Password);
            }

            if (!loginSuccess && !ignoreAutoLogin && Settings.Session.AutoLogin && Settings.Session.LastLogin != "")
            {
                Global.Login = Settings.Session.LastLogin;
                // The password is fetched from Global.Proxy for the last login and trimmed.
                // SilentLogin receives a second fetch of the same value.
                Global.Password = Global.Proxy.GetAccountPassword(Settings.Session.LastLogin).Trim();

                loginSuccess = SilentLogin(Settings.Session.LastLogin, Global.Proxy.GetAccountPassword(Settings.Session.LastLogin).Trim());
            }

            DialogResult result = DialogResult.Cancel;
            if (!loginSuccess)
            {
                Login frm;
                using (frm = new Login())
                {
                    if (EmptyLoginForm) frm.EmptyLogin ();
                    result = frm.ShowDialog(this);
                }

                // Cancelling the dialog while no account exists ends the application through
                // CloseApplication.
                if (result == DialogResult.Cancel && Global.Account == null)
                {
                    CloseApplication();
                }


                // The dialog's values are copied into Global, because InitializeForm builds the
                // account from Global.Login and Global.Password.
                Global.Login = frm.GetLogin;
                Global.Password = frm.GetPassword;

            }

            // A dialog result of OK counts as success here, without another SilentLogin.
            if (loginSuccess || result == DialogResult.OK)
            {
                InitializeForm();
                return true;
            }

            session.UserLoggedIn = false;
            session.Login = "";
            session.Save();

            return false;

        }

        /// <summary>
        /// Prepares the form for the signed-in user. It registers the overlay observer, resets
        /// scheduled tasks, sets menu visibility from settings, clears and refills the account
        /// labels, and builds Global.Account from Global's credentials. Last, it saves the session
        /// as logged in and notifies the overlay.
        /// </summary>
        void InitializeForm()
        {

            Global.NumberFormat = CultureInfo.CurrentCulture.NumberFormat;

            ProtectListsService.Register(new OverlayObserver());

            // The scheduled tasks are read, then deleted, then restored. This order is kept so
            // that the restore runs after the delete.
            ScheduleOperations.GetScheduledTasks();
            ScheduleOperations.DeleteSOSScheduledTasks();
            ScheduleOperations.RestoreScheduledTasks();

            btnProtectSearched.Enabled = false;

            Visible = false;

            if (Settings.Features.EnableAutoUpdate)
                mi_help_updates.Visible = true;
            else
                mi_help_updates.Visible = false;

            if (Settings.Application.ShowWizardMenu)
                mi_tools_wizard.Visible = true;
            else
                mi_tools_wizard.Visible = false;

            if (Settings.Application.ShowLanguageMenu)
                mi_tools_language.Visible = true;
            else
                mi_tools_language.Visible = false;

            if (Settings.Features.EnablePMU)
                mi_tools_PMU.Visible = true;
            else
                mi_tools_PMU.Visible = false;


            mi_tools_refresh.Image = ImageResource.MenuRefresh.ToBitmap();
            mi_tools_backup.Image = ImageResource.MenuBackupNow.ToBitmap();
            mi_tools_refresh.Image = ImageResource.MenuRefresh.ToBitmap();
            mi_tools_wizard.Image = ImageResource.MenuWizard.ToBitmap();
            mi_account_upgrade.Image = ImageResource.MenuUpgrade.ToBitmap();
            mi_help_about.Image = ImageResource.MenuAbout.ToBitmap();

            // The group box's designer text is used as a format string, with the application name
            // filling {0}.
            gbSchedule.Text = String.Format(gbSchedule.Text, Settings.Application.ApplicationName);

            pbLogo.Image = ImageResource.ClassicViewLogo;
            // The info panel takes exactly the height of the logo image, so the image must already
            // be assigned.
            pnInfoPanel.Height = pbLogo.Image.Height;

            tabControlClassic.SelectedIndex = 0;
            tcBackupModeExtra.SelectedIndex = 0;

            tabControlClassic.SelectedIndex = 0;
            tcBackupModeExtra.SelectedIndex = 0;

            lbSystemName.Text = Environment.MachineName;

            lbDateExpiration.Visible = Settings.Application.ShowAccountExpiryDate;

            tabControlClassic.SelectedIndex = 0;
            tabControlClassic.SelectedTab = tabControlClassic.TabPages[0];
            tabControlClassic.SelectedIndex = 0;

            // The list and labels are cleared first, so values from a previous account don't
            // remain if the rebuild below throws.
            ucBackupList.Clear();
            lbCurrentUser.Text = string.Empty;
            lbDateExpiration.Text = string.Empty;
            lbAvailableSpace.Text = string.Empty;
            lbUsedSpace.Text = string.Empty;

            // Makes sure the default recovery folder exists before any recovery can target it.
            if (!Directory.Exists(Settings.Folders.DefaultRecoveryFolder))
            {
                Directory.CreateDirectory(Settings.Folders.DefaultRecoveryFolder);
            }
            // Creates the account from the credentials, then replaces it with the copy returned by
            // Global.Proxy.UpdateAccount. The expiry label below reads that returned copy.
            Global.Account = new Account(Global.Login, Global.Password);
            Global.Account = Global.Proxy.UpdateAccount(Global.Account);
            lbCurrentUser.Text = Global.Login;
            lbDateExpiration.Text = String.Format(Resources.SS_Main_Auth_ExpirationDate,
                                                  Global.Account.DateExpiration.ToString(Thread.CurrentThread.CurrentUICulture));
            // The logged-in session is saved before the overlay notification, matching the order
            // used on logout.
            session.UserLoggedIn = true;
            session.Login = Global.Account.Login;
            session.Save();

            observer.Notify(OverlayMessage.UPDATE_CACHE);

            SysLog.Debug("OverlayMessage.UPDATE_CACHE WAS SENT: AutoLogin = [{0}], UserLoggedIn = [{1}])",
                         Settings.Session.AutoLogin, session.UserLoggedIn);
        }

        /// <summary>
        /// Writes the same text to the side panel and the status bar. A null value shows as "0".
        /// </summary>
        void RefreshUsedSpace(DiskSpace usedSpace)
        {
            String strUsedSpace = (usedSpace != null ? usedSpace.ToString() : "0");
            lbUsedSpace.Text = strUsedSpace;
            toolStripStatusLabelUserSpace.Text = Resources.SS_Main_Auth_UsedSpace + strUsedSpace;
        }

        /// <summary>
        /// Subscribed to the account in ShowWizard, so usedSpace results reported later update both
        /// displays.
        /// </summary>
        void Account_OnUsedSpaceCalculated(object sender, DiskSpace usedSpace)
        {
            RefreshUsedSpace(usedSpace);
        }

        /// <summary>
        /// Fills the account labels, subscribes to used-space updates, hides the form, and runs the
        /// wizard modally. The dialog result then decides what happens next.
        /// </summary>
        private void ShowWizard()
        {
            SysLog.Info("Starting the wizard");
            // Creates an account from Global's credentials when none exists yet, so the labels
            // below have something to read.
            if (Global.Account == null)
            {
                Global.Account = new Account(Global.Login, Global.Password);
            }

            Account account = Global.Account;

            lbCurrentUser.Text = account.Login;
            // A fixed "dd MMMM yyyy" pattern is used here, while InitializeForm and
            // RefreshAccountInfo format the date with the UI culture.
            lbDateExpiration.Text = String.Format(Resources.SS_Main_Auth_ExpirationDate,
                                                  account.DateExpiration.ToString("dd MMMM yyyy"));
            lbAvailableSpace.Text = account.GetAvailableSpace;
            lbUsedSpace.Text = account.ServerUsedSpace.ToString();

            account.OnUsedSpaceCalculated += Account_OnUsedSpaceCalculated;

            Visible = false;

            
            
            // The pending sosFile goes to the wizard and is cleared at once, so it is not offered
            // again.
            WizardHomePage frm = new WizardHomePage
                {SosFile = sosFile};

            sosFile = null;
            DialogResult dr = frm.ShowDialog(this);
            // Abort shows the form again. Cancel closes it, which runs FrmMain_Closing and then
            // CloseApplication. Retry switches the account. Any other result leaves the form
            // hidden.
            switch (dr)
            {
                case DialogResult.Abort:
                    Visible = true;
                    break;
                case DialogResult.Cancel:
                    this.Close();
                    break;
                case DialogResult.Retry:
                    SwitchUserAccount();
                    break;
            }
        }

        /// <summary>
        /// If a recovery is running, the user is asked first, and answering No cancels the close.
        /// Otherwise the application is shut down through CloseApplication.
        /// </summary>
        private void FrmMain_Closing(object sender, CancelEventArgs e)
        {
            if (RecoverProgressForm.RecoverInProgress)
            {
                if (SOSMessageBox.Show(null, Resources.CloseRecovery,
                                           MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }
            CloseApplication();
        }

        /// <summary>
        /// Обновление информации о учетной записи
        /// </summary>
        private void RefreshAccountInfo()
        {
            // Needs a non-null Global.Account. The side panel and the status bar are filled from
            // this one account object.
            Account account = Global.Account;

            lbCurrentUser.Text = Global.Login;
            lbDateExpiration.Text = String.Format(Resources.SS_Main_Auth_ExpirationDate, account.DateExpiration.ToString(Thread.CurrentThread.CurrentUICulture));
            toolStripLableAccountName.Text = Resources.SS_Main_Auth_Login + Global.Login;
            toolStripStatusLabelAccountSize.Text = Resources.SS_Main_Auth_AccountSize + account.GetAvailableSpace;
            toolStripStatusLabelUserSpace.Text = Resources.SS_Main_Auth_UsedSpace + account.ServerUsedSpace;
            lbAvailableSpace.Text = account.GetAvailableSpace;
            lbUsedSpace.Text = account.ServerUsedSpace.ToString();
        }

        /// <summary>
        /// Page 0 refills the drag list and gives it the backup step's ProtectFileManager. Page 1
        /// puts the backup step into its container on first visit and rebinds it to the current
        /// account on each visit. Other pages do nothing. Without an account the handler returns
        /// before touching the lazy backup step.
        /// </summary>
        private void Handler_tcBackupModeExtra_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Global.Account == null) 
                return;

            switch (tcBackupModeExtra.SelectedIndex)
            {
                case 0:
                    ucBackupList.FillProtectedObjects();
                    ucBackupList.RemoteProtectManager = OnlineBackupStep.ProtectFileManager;

                    break;
                case 1:
                    // A wait box covers the container while the step is added and refilled.
                    // LayoutUpdater wraps only the Add.
                    using (WaitBox.ShowBox(Resources.Wait, this.pnlExploreCompContainer))
                    {
                        if (!pnlExploreCompContainer.Controls.Contains(OnlineBackupStep))
                        {
                            using (new LayoutUpdater(this.pnlExploreCompContainer))
                            {
                                pnlExploreCompContainer.Controls.Add(OnlineBackupStep);
                            }
                        }
                        OnlineBackupStep.SetAccount(Global.Account);
                        OnlineBackupStep.SetSpacesValues();
                        OnlineBackupStep.FillProtectedList();
                    }
                    break;
            }
        }

        /// <summary>
        /// Index 1 is the backup tab. On entering it, the drag list and the schedule editor are
        /// refreshed for the current account.
        /// </summary>
        private void tabControlClassic_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Global.Account == null) 
                return;

            if (tabControlClassic.SelectedIndex == 1)
            {
                ucBackupList.FillProtectedObjects();
                ucBackupList.RemoteProtectManager = OnlineBackupStep.ProtectFileManager;
                SetSchedule();
            }

        }

        /// <summary>
        /// Loads the scheduled task named after the account login. With no task, the editor gets a
        /// daily schedule starting now. Otherwise the first trigger is converted. A trigger that
        /// cannot be converted is logged, and the editor keeps its previous value.
        /// </summary>
        private void SetSchedule()
        {
            if (Global.Account == null) 
                return;


            string taskname = TaskService.GetSOSUATaskName(Global.Account.Login);
            DorbeVex.Integration.Scheduler.Scheduler sos = new DorbeVex.Integration.Scheduler.Scheduler();
            DorbeVex.Integration.Scheduler.Task task = sos.LoadTask(taskname);
            if (task == null)
            {
                TaskTimeBase tb = new TaskTimeDaily(DateTime.Now, 
                                                         Settings.Formatting.LongDateFormat + " " + Settings.Formatting.TimeFormat);
                ucOnlineBackupSheduler.ucSheduleEdit.Value = tb;
                return;
            }
            try
            {
                TaskTimeBase tb = TaskTimeBase.CreateTaskTime(task.Triggers[0]);
                ucOnlineBackupSheduler.ucSheduleEdit.Value = tb;
            }
            catch (NotSupportedException ex)
            {
                SysLog.Error(ex, "Scheduler not supported.");
            }
        }

        /// <summary>
        /// Copies the chosen folder into the search path box only when the dialog returns OK.
        /// </summary>
        private void Handler_btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog frmFBD = new FolderBrowserDialog())
            {
                if (DialogResult.OK == frmFBD.ShowDialog())
                {
                    txtPathForSearch.Text = frmFBD.SelectedPath;
                }
            }
        }

        /// <summary>
        /// The button text works as the search state. "Search" starts a recursive search and
        /// changes the text to "Stop". A click while the search runs reaches this handler again
        /// through DoEvents, takes the else branch and sets "Search", and the recursion returns at
        /// its next folder.
        /// </summary>
        private void Handler_btnSearchFiles_Click(object sender, EventArgs e)
        {
            DirectoryInfo di;
            try
            {
                // The DirectoryInfo constructor throws for malformed path text. The error is
                // logged and shown, and the box is cleared.
                di = new DirectoryInfo(txtPathForSearch.Text);
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, Resources.MB_SearchFiles_WrongPath);
                SOSMessageBox.Show(this, Resources.MB_SearchFiles_WrongPath, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPathForSearch.Text = string.Empty;
                return;
            }

            // A well-formed path that does not exist is rejected the same way, but without a log
            // entry.
            if (!Directory.Exists(txtPathForSearch.Text))
            {
                SOSMessageBox.Show(this, Resources.MB_SearchFiles_WrongPath, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPathForSearch.Text = string.Empty;
                return;
            }

            if (btnSearchFiles.Text == Resources.Search)
            {
                btnSearchFiles.Text = Resources.Stop;
                lvSearchedFiles.Items.Clear();
                // Only the first access exception escaping the top folder is caught here. Those in
                // subfolders are handled inside the recursion.
                string mask = ((FileTypeWrapper)cmbExtensions.SelectedItem).FileExt;
                try
                {
                    GetListOfFilesByExtension(di, mask);
                }
                catch (UnauthorizedAccessException ex)
                {
                    SysLog.Error(ex, "UnauthorizedAccessException in Handler_btnSearchFiles_Click()");
                }
            }
            else
            {
                btnSearchFiles.Text = Resources.Search;
            }

            // Whether the search finished or was stopped, the button is back to "Search" when the
            // handler returns.
            btnSearchFiles.Text = Resources.Search;

        }

        /// <summary>
        /// Walks the folder tree depth-first and adds each matching file to lvSearchedFiles. The
        /// whole folder is listed before its subfolders are visited. It returns at once when the
        /// button text is "Search", which is how a stop request ends it.
        /// </summary>
        private void GetListOfFilesByExtension(DirectoryInfo di, string mask)
        {
            // Repaints and pumps messages once per folder. This keeps the window responsive and
            // lets a stop click change the button text.
            Update();
            Application.DoEvents();

            if (btnSearchFiles.Text == Resources.Search)
            {
                return;
            }

            foreach (FileInfo fileInfo in di.GetFiles())
            {
                try
                {
                    // Files without an extension are skipped.
                    if (fileInfo.Extension.Length == 0 || fileInfo.Extension == string.Empty)
                        continue;
                    // Plain case-sensitive substring test. Any extension text that occurs inside
                    // the mask matches, and ".DOC" does not match a mask containing ".doc".
                    if (mask.IndexOf(fileInfo.Extension) >= 0)
                    {
                        // The first column stays empty for the checkbox. The full path goes in
                        // SubItems[1], which ProtectSearchedFiles reads. The size is in whole KB:
                        // 1536 bytes gives 1.
                        var newItem = new ListViewItem();
                        newItem.SubItems.Add(fileInfo.FullName);
                        newItem.SubItems.Add(((int)(fileInfo.Length / 1024)).ToString());
                        newItem.SubItems.Add(FilesTypes.GetFileTypeDescription(fileInfo.Extension));
                        newItem.SubItems.Add(fileInfo.LastWriteTime.ToString("dd.MM.yyyy"));
                        lvSearchedFiles.Items.Add(newItem);
                        chbSearchedSelecAll.Enabled = true;
                    }
                }
                catch (UnauthorizedAccessException ex)
                {
                    SysLog.Error(ex, "UnauthorizedAccessException in GetListOfFilesByExtension() at Global.Attach()");
                }
                catch (PathTooLongException ex)
                {
                    SysLog.Error(ex, "System.IO.PathTooLongException in GetListOfFilesByExtension() at Global.Attach()");
SOSMessageBox.Show(this, Resources.MB_TooLongPath ,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Each subfolder is searched by the same method. An access or path-length error in one
            // subfolder is logged and that subfolder is skipped.
            foreach (DirectoryInfo directoryInfo1 in di.GetDirectories())
            {
                try
                {
                    GetListOfFilesByExtension(directoryInfo1, mask);
                }
                catch (UnauthorizedAccessException ex)
                {
                    SysLog.Error(ex, "UnauthorizedAccessException in GetListOfFilesByExtension()");
                }
                catch (PathTooLongException ex)
                {
                    SysLog.Error(ex, "System.IO.PathTooLongException in GetListOfFilesByExtension() at Global.Attach()");
SOSMessageBox.Show(this, Resources.MB_TooLongPath ,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// Refuses to protect files while a PMU lock file exists for the account.
        /// </summary>
        private void Handler_btnProtectSearched_Click(object sender, EventArgs e)
        {
            if (Proxy.ExistLockPMUFile(Global.Account))
            {
                SOSMessageBox.Show(this, Resources.MB_AccountLockedByPMU, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ProtectSearchedFiles();
        }

        /// <summary>
        /// Collects the checked paths and sums their sizes. If the account would exceed its quota,
        /// it shows the upgrade message and adds nothing. Otherwise it adds each path to the backup
        /// step's protect manager and to the service's protect lists, then clears the search
        /// results and its controls.
        /// </summary>
        private void ProtectSearchedFiles()
        {
            using (WaitBox.ShowBox(Resources.Wait, this))
            {
                StringCollection filesToProtect = new StringCollection();

                // The available space is refreshed from the server before the quota check.
                OnlineBackupStep.UpdateAvailableSpaceFromServer();

                foreach (ListViewItem lvi in lvSearchedFiles.CheckedItems)
                {
                    filesToProtect.Add(lvi.SubItems[1].Text);
                }

                // Check protected space.
                long searchFilesSize = CalculateSize(filesToProtect);
                if (Global.Account.ExceedsAccountSize(searchFilesSize))
                {
                    MessageWithUpgrateLink msg = new MessageWithUpgrateLink(Global.Account);
                    // Shows the available space against the used space plus the new files' total.
                    msg.ShowExceeded(this, Global.Account.AvialableSpace, Global.Account.UsedSpace + searchFilesSize);
                    return;
                }


                foreach (string file in filesToProtect)
                {
                    OnlineBackupStep.ucDirsAndFilesProtect.ProtectManager.AddProtectFile(file);
                }

                // The second, empty collection means no folders are added with these files.
                ProtectListsService.AddToProtectLists(Global.Account.Login, filesToProtect, new StringCollection());
                lvSearchedFiles.Items.Clear();
                chbSearchedSelecAll.Checked = false;
                chbSearchedSelecAll.Enabled = false;
                btnProtectSearched.Enabled = false;
            }
        }

        /// <summary>
        /// Sums the file lengths in bytes. A file whose size cannot be read is logged and counts as
        /// 0.
        /// </summary>
        private long CalculateSize(StringCollection files)
        {
            long size = 0;
            foreach (string file in files)
            {
                try
                {
                    FileInfo fileInfo = new FileInfo(file);

                    size += fileInfo.Length;
                }
                catch (Exception ex)
                {
                    SysLog.Error(ex, "Can't get the size of file [{0}]", file);
                    continue;
                }
            }

            return size;
        }


        /// <summary>
        /// Shared by the tools menu, the task link, the toolbar button, the Backup Now button and
        /// the full-backup label.
        /// </summary>
        private void Handler_barBtnBackup_Click(object sender, EventArgs e)
        {
            TaskService.StartFullBackup(this, Global.Account.Login);
        }

        /// <summary>
        /// Shared by the account menu, the task link and the toolbar button.
        /// </summary>
        private void Handler_lbUpgrade_Click(object sender, EventArgs e)
        {
            Global.Proxy.UpgradeAccount(Global.Account);
        }

        #region Menu  Handlers.

        private void miUpdateApplication_Click(object sender, EventArgs e)
        {
            AutoUpdateManager.RunAutoUpdater();
        }

        private void miHelp_About_Click(object sender, EventArgs e)
        {
            using (About aboutDlg = new About())
            {
                aboutDlg.ShowDialog();
            }
        }

        /// <summary>
        /// Clears the info text when the pointer leaves the backup-mode tabs.
        /// </summary>
        private void lbHideShow_MouseLeave(object sender, EventArgs e)
        {
            lbInfo.Text = "";
        }

        private void miSupport_Click(object sender, EventArgs e)
        {
            ExplorerProcess emailClient = new ExplorerProcess(Settings.Services.OnlineSupport);
            emailClient.Start();
        }

        /// <summary>
        /// OK makes sure the pmu folder under the startup path exists. It then starts a full backup
        /// if the account has a PMU lock file, otherwise a PMU backup. Ignore opens the PMUOrder
        /// address formatted with the login.
        /// </summary>
        private void miLaunchPMU_Click(object sender, EventArgs e)
        {
            PMUForm pmuForm = new PMUForm();
            DialogResult dr = pmuForm.ShowDialog();
            if (dr == DialogResult.OK) 
            {
                string pmudirName = String.Format("{0}\\pmu\\", Application.StartupPath);
                if (!Directory.Exists(pmudirName))
                    Directory.CreateDirectory(pmudirName);

                if (Proxy.ExistLockPMUFile(Global.Account))
                    TaskService.StartFullBackup(this, Global.Account.Login);
                else
                    TaskService.StartPMUBackup(this, Global.Account.Login);

            }
            if (dr == DialogResult.Ignore) //New PMU
            {
                string url = String.Format(Settings.Services.PMUOrder, Global.Account.Login);
                ExplorerProcess emailClient = new ExplorerProcess(url);
                emailClient.Start();
            }
        }

        void miWizard_Click(object sender, EventArgs e)
        {
            ShowWizard();
        }

    #endregion




        /// <summary>
        /// Saves the explorer-page protect list and starts live protection if anything is set for
        /// it. The button is disabled during the checks and re-enabled on every exit after that
        /// point. With nothing selected the handler returns before disabling it.
        /// </summary>
        private void btnApplyProtected_Click(object sender, EventArgs e)
        {
            if (!OnlineBackupStep.ExistSelectedItems())
                return;

            btnApplyProtected.Enabled = false;

            if (OnlineBackupStep.IsCalculating)
            {
                SOSMessageBox.Show(this, Resources.MB_OnlineWizard_Calculating_size);
                btnApplyProtected.Enabled = true;
                return;
            }

            if (OnlineBackupStep.IsSpaceExceeded)
            {
                MessageWithUpgrateLink msg = new MessageWithUpgrateLink(Global.Account);
                // The available KB are turned into bytes (×1024) so they can be compared with the
                // cached selection size.
                msg.ShowExceeded(ParentForm, Global.Account.AvialableSpaceInKb * 1024,
                                 OnlineBackupStep.CacheFileManager.GetSize());
                btnApplyProtected.Enabled = true;
                return;
            }
            OnlineBackupStep.SaveProtectedList();

            // Once a list is saved, the backup controls become available.
            btnBackupNow.Enabled = true;
            linkLblBackup.Enabled = true;

            if (OnlineBackupStep.ucDirsAndFilesProtect.LiveProtectManager.ProtectedFilesNotSorted.Count != 0)
            {
                TaskService.RunLiveProtect(this, Global.Account, Settings.Session.HideTask);
            }
            btnApplyProtected.Enabled = true;
        }



        /// <summary>
        /// ItemCheck fires before the item's state changes, so CheckedItems does not yet include
        /// it, and nummore adds the pending change. Example: with 3 items and 2 checked, checking
        /// the third gives 2+1=3, so select-all turns on and protect is enabled. Unchecking the
        /// only checked item gives 1-1=0 and disables protect.
        /// </summary>
        private void lvSearchedFiles_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            int nummore = 0;
            if (e.NewValue == CheckState.Checked)
                nummore = 1;
            else 
                nummore = -1;


            chbSearchedSelecAll.Checked = lvSearchedFiles.CheckedItems.Count + nummore == lvSearchedFiles.Items.Count;
            btnProtectSearched.Enabled = lvSearchedFiles.CheckedItems.Count + nummore > 0;
        }

        /// <summary>
        /// Sets every item to the checkbox's state. Each change fires ItemCheck, which keeps the
        /// protect button in step.
        /// </summary>
        private void chbSearchedSelecAll_Click(object sender, EventArgs e)
        {
            bool check = chbSearchedSelecAll.Checked;
            foreach (ListViewItem it in lvSearchedFiles.Items)
            {
                it.Checked = check;
            }
        }

        /// <summary>
        /// Raised by the backup step when the selection outgrows the account. The step's work is
        /// stopped without waiting, and the available space is shown in bytes.
        /// </summary>
        private void OnlineBackupStepSizeOverflow(object sender, EventArgs e)
        {
            OnlineBackupStep.StopNotWait();
            MessageWithUpgrateLink msg = new MessageWithUpgrateLink(Global.Account);
            msg.ShowRunning(ParentForm, Global.Account.AvialableSpaceInKb * 1024);
        }

        /// <summary>
        /// Whether the right panel is collapsed, and the width to restore when it is expanded
        /// again.
        /// </summary>
        bool pnlOnlineStorageRightHidden;
        int pnlOnlineStorageRightWidth;

        /// <summary>
        /// Collapsing saves the current width and shrinks the panel to the toggle label's height.
        /// Expanding restores the saved width. The image keys are the names given to ilShowHide's
        /// two images.
        /// </summary>
        private void lblOnlineStorageHideRightPanel_Click(object sender, EventArgs e)
        {
            using (new LayoutUpdater(tabOnlineStorage)) {
                if (pnlOnlineStorageRightHidden)
                {
                    pnlOnlineStorageRight.Width = pnlOnlineStorageRightWidth;
                    pnlExpandos.Visible = true;
                    lblOnlineStorageHideRightPanel.ImageKey = "ArrowRight";
                    pnlOnlineStorageRightHidden = false;
                }
                else
                {
                    pnlOnlineStorageRightWidth =  pnlOnlineStorageRight.Width;
                    pnlOnlineStorageRight.Width = lblOnlineStorageHideRightPanel.Height;
                    pnlExpandos.Visible = false;
                    lblOnlineStorageHideRightPanel.ImageKey = "ArrowLeft";
                    pnlOnlineStorageRightHidden = true;
                }
             }
        }
        
        /// <summary>
        /// Swaps the search view into the center panel if it is not already there. The explorer
        /// binder is disposed, and only recover and delete are bound, so navigation and view
        /// buttons are disabled. The Folders toggle is always unchecked afterwards.
        /// </summary>
        private void barBtnSearch_Click(object sender, EventArgs e)
        {
            using (new LayoutUpdater(pnlOnlineStorageCenter)) {
                if (!pnlOnlineStorageCenter.Controls.Contains(ControlSearch))
                {
                    explorerCommandBinder.Dispose();
                    pnlOnlineStorageCenter.Controls.Clear();
                    pnlOnlineStorageCenter.Controls.Add(ControlSearch);
                    searchCommandBinder = new UserControls.CommandBinder();
                    searchCommandBinder.Bind(ControlSearch.CmdRecover(), barBtnRecover);
                    searchCommandBinder.Bind(ControlSearch.CmdRecover(), linkLblRecover);                
                    searchCommandBinder.Bind(ControlSearch.CmdDelete(), barBtnDelete);
                    searchCommandBinder.Bind(ControlSearch.CmdDelete(), linkLblDelete);

                    barBtnBack.Enabled = false;
                    barBtnForward.Enabled = false;
                    barBtnLevelUp.Enabled = false;
                    barBtnView.Enabled = false;

                }
            }
            barBtnFolders.Checked = false;
        }

        /// <summary>
        /// Swaps the explorer view into the center panel if it is not already there, and binds
        /// recover, delete and navigation. The tree is shown or hidden from the Folders toggle's
        /// state.
        /// </summary>
        private void barBtnFolders_Click(object sender, EventArgs e)
        {
            using (new LayoutUpdater(pnlOnlineStorageCenter))
            {
                // Read before the ControlExplorer getter creates the view, so ExploreRoot runs
                // only the first time the view is built after a reset.
                bool refresh = controlExplorer==null;
                if (!pnlOnlineStorageCenter.Controls.Contains(ControlExplorer))
                {
                    searchCommandBinder.Dispose();
                    pnlOnlineStorageCenter.Controls.Clear();
                    pnlOnlineStorageCenter.Controls.Add(ControlExplorer);
                    explorerCommandBinder = new UserControls.CommandBinder();
                    explorerCommandBinder.Bind(ControlExplorer.CmdRecover(), barBtnRecover);
                    explorerCommandBinder.Bind(ControlExplorer.CmdRecover(), linkLblRecover);                
                    explorerCommandBinder.Bind(ControlExplorer.CmdDelete(), barBtnDelete);
                    explorerCommandBinder.Bind(ControlExplorer.CmdDelete(), linkLblDelete);
                    explorerCommandBinder.Bind(ControlExplorer.CmdGoBack(), barBtnBack);
                    explorerCommandBinder.Bind(ControlExplorer.CmdGoForward(), barBtnForward);
                    explorerCommandBinder.Bind(ControlExplorer.CmdLevelUp(), barBtnLevelUp);            
                    barBtnView.Enabled = true;

                    if (refresh)
                    {
                        ControlExplorer.ExploreRoot();
                    }


                }
                ControlExplorer.ShowTree = barBtnFolders.Checked;
            }
        }

        /// <summary>
        /// Works like a radio group: only the item that raised the click stays checked, and its
        /// view mode is applied to the explorer.
        /// </summary>
        private void barBtnView_SelectView_Click(object sender, EventArgs e)
        {
            using (new LayoutUpdater(mainMenu))
            {
                barBtnViewDetails.Checked = barBtnViewDetails == sender;
                barBtnViewIcons.Checked = barBtnViewIcons == sender;
                barBtnViewList.Checked = barBtnViewList == sender;

                if (barBtnViewDetails.Checked)
                {
                    ControlExplorer.View(View.Details);
                }
                else if (barBtnViewIcons.Checked)
                {
                    ControlExplorer.View(View.SmallIcon);
                }
                else if (barBtnViewList.Checked)
                {
                    ControlExplorer.View(View.List);
                }
            }
        }

        /// <summary>
        /// The schedule is applied only when the scheduler control reports it may proceed.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (!ucOnlineBackupSheduler.AllowNext()) return;
            ucOnlineBackupSheduler.Apply(Global.Account);
        }

        /// <summary>
        /// Works as a toggle. The explorer is refreshed either way. If the service is already
        /// running, it is stopped and nothing else happens. Otherwise the service starts with done
        /// and progress callbacks, the link reads "Cancel", and a progress label and animated image
        /// are shown.
        /// </summary>
        private void Handler_Refresh_Click(object sender, EventArgs e)
        {
            GrdService grdService = GrdService.Get(Global.Account);

            ControlExplorer.RefreshExplorer();

            if (grdService.IsRuning)
            {
                grdService.Stop();
				return;
            }


            grdService.Start (GrdDone, GrdProgress);
            // The link's current text is saved so GrdDone can put it back.
            refreshText = linkLblRefresh.Text;
            linkLblRefresh.Text = "Cancel";
            lblRefreshProgress.Text = string.Empty;
            lblRefreshProgress.Visible = true;
            picRefresh.Image = SStorageLib.Properties.Resources.progress;

        }

        string refreshText;
        /// <summary>
        /// May be called from a worker thread, so it re-invokes itself on the UI thread first. Then
        /// it reloads the root and restores the link text, icon and progress label.
        /// </summary>
        void GrdDone (Account account)
        {
            if (InvokeRequired)
            {
                Invoke (new DorbeVex.Common.Extensions.Action<Account>(GrdDone), account);
                return;
            }
            ControlExplorer.ExploreRoot();
            linkLblRefresh.Text = refreshText;
            picRefresh.Image = SStorageLib.Properties.Resources.ImgRefresh16;
            lblRefreshProgress.Visible=false;        
        }

        /// <summary>
        /// Re-invoked on the UI thread like GrdDone. A count of 12 shows "Refreshing (12)".
        /// </summary>
        void GrdProgress(int refreshCount)
        {
            if (InvokeRequired)
            {
                Invoke (new DorbeVex.Common.Extensions.Action<int>(GrdProgress), refreshCount);
                return;
            }
            lblRefreshProgress.Text = String.Format("Refreshing ({0})", refreshCount);
        }
    }
}
