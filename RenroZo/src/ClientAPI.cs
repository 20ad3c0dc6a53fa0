/*
 * Gives other code a single entry point to sign in, run the online and local backup and restore
 * wizards, start backups, read storage and backup history, manage local backup sets and set a
 * proxy. Its only state is the current Account. Login fills it, and many public methods check it
 * through Authentificated before doing any work, returning ResultCode.UserNotAuthenticated
 * otherwise. Login (directly or through Authenticate) or an assignment to Account therefore has to
 * come before those gated calls. Each gated method follows the same shape: check, do the work
 * inside try, trace the outcome, and turn any exception into ResultCode.UnexpectedError instead of
 * letting it reach the caller.
 */
using System;
using System.Collections.Specialized;
using System.Threading;

using System.Windows.Forms;

using System.Data;

using SOSLibrary;
using SOSLibrary.AuthenticationUser;
using SOSLibrary.RecoveryInfo;
using SOSLibrary.SosClasses;
using SOSLibrary.WSUserServices;
using SOSLibrary.TaskSheduler;

using NordaRix;

using LanriVo;

using LocalBackup;

using CyveTix;

using SStorageLib;

using LocalBackupLib;

using TaskScheduler;

namespace RenroZo
{
    /// <summary>
    /// Holds at most one Account at a time. A later successful Login for an Active or Expired
    /// account replaces it with a new Account object.
    /// </summary>
    public class ClientAPI
    {
        #region members

        /// <summary>
        /// Null until Login keeps an account or a caller assigns Account. Authentificated depends
        /// on it, and so does every call that reads _account.Login.
        /// </summary>
        private Account _account = null;
        /// <summary>
        /// Assigning here skips Login entirely: there is no server check and no Config update.
        /// Authentificated then depends only on the assigned object's Status.
        /// </summary>
        public Account Account
        {
            set
            {
                _account = value;
            }
            get
            {
                return _account;
            }
        }
        /// <summary>
        /// Every gated method reads this first. A null account and an account whose Status is
        /// anything but Active are treated the same way.
        /// </summary>
        public bool Authentificated
        {
            get
            {
                return _account != null && _account.Status == UserAccountStatus.Active;
            }
        }

        #endregion

        #region .ctors

        /// <summary>
        /// Starts with no account, so each gated method returns UserNotAuthenticated until Login or
        /// the Account setter supplies one.
        /// </summary>
        public ClientAPI()
        {
            _account = null;
        }

        #endregion

        #region public static methods

        public static void CreateTrialAccount(string firstName, string userName, string password, string email, string customerTypeCode)
        {
            throw new SosApiException("Method not implemented");
        }

        #endregion        

        #region public static members

        /// <summary>
        /// Read from LanriVo.AppSettings on every access and needs neither an instance nor a login.
        /// </summary>
        public static string ProductName
        {
            get { return LanriVo.AppSettings.ApplicationName; }
        }        

        #endregion

        #region methods

        /// <summary>
        /// Authentificated is not checked, but _account.Login is read, so an account must already
        /// be set. The service takes the file list before the folder list, the reverse of this
        /// method's parameter order.
        /// </summary>
        public void Protect(StringCollection folderList, StringCollection filesList)
        {            
            //Applay client API protection need not to be authenticated
            ProtectListsService.AddToProtectLists(this._account.Login, filesList, folderList);            
        }        

        /// <summary>
        /// An empty file list is passed, so only folders are added to the protect lists.
        /// </summary>
        public void ProtectFolders(StringCollection foldersList)
        {
            //Applay client API protection need not to be authenticated
            Protect(foldersList, new StringCollection());            
        }

        /// <summary>
        /// An empty folder list is passed, so only files are added to the protect lists.
        /// </summary>
        public void ProtectFiles(StringCollection filesList)
        {
            //Applay client API protection need not to be authenticated            
            Protect(new StringCollection(), filesList);           
        }

        /// <summary>
        /// Removes entries under the current login. As with Protect, _account must be non-null, and
        /// the service expects files before folders.
        /// </summary>
        public void UnProtect(StringCollection folderList, StringCollection filesList)
        {
            ProtectListsService.RemoveFromProtectLists(this._account.Login, filesList, folderList);            
        }

        /// <summary>
        /// Passes an empty file list, so only folders are removed.
        /// </summary>
        public void UnProtectFolder(StringCollection folderList)
        {
            UnProtect(folderList, new StringCollection());            
        }

        /// <summary>
        /// Passes an empty folder list, so only files are removed.
        /// </summary>
        public void UnProtectFile(StringCollection fileList)
        {
            UnProtect(new StringCollection(), fileList);            
        }

        public StringCollection GetProtectedFolders()
        {
            throw new SosApiException("Method not implemented");
        }

        public StringCollection GetProtectedFiles()
        {
            throw new SosApiException("Method not implemented");
        }        

        public void RecoverFilesFromServer(StringCollection filesList, string finalDirectory)
        {
            throw new SosApiException("Method not implemented");            
        }

        public void DeleteFilesFromServer(StringCollection filesList)
        {
            throw new SosApiException("Method not implemented");
        }

        #region private

        /// <summary>
        /// CurrentUICulture selects which localized resources are loaded, and CurrentCulture
        /// controls number and date formatting. Both are set on the calling thread, which is the
        /// thread that goes on to show the online wizards.
        /// </summary>
        private void SetCulture()
        {
            Thread.CurrentThread.CurrentUICulture = AppSettings.Culture;
            Thread.CurrentThread.CurrentCulture = AppSettings.SpecificCulture;
        }

        #endregion

        #endregion

        #region GUI methods

        /// <summary>
        /// Shows the online backup wizard modally on the calling thread and turns the way it was
        /// closed into a ResultCode.
        /// </summary>
        public ResultCode LaunchOnlineBackupWizard(string titleText)
        {
            // check if authenticated
            if (!Authentificated)
            {
                SysLog.Trace("LaunchOnlineBackupWizard(string titleText = {0}) = ResultCode.UserNotAuthenticated", titleText);
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                // set the current culture
                SetCulture();

                // get the wizard dialog
                WizardForm wizardForm = OnlineWizardFactory.Instance.CreateOnlineBackupWizardForm();
                // The caller's title replaces whatever title the factory gave the form.
                wizardForm.TitleText = titleText;
                wizardForm.StartPosition = FormStartPosition.CenterScreen;
                // The cast expects the factory's form to host an OnlineBackupContainer. Any other
                // container type throws InvalidCastException, which the catch below turns into
                // UnexpectedError.
                CyveTix.Backup.OnlineBackupContainer container = (CyveTix.Backup.OnlineBackupContainer)wizardForm.WizardContainer;
                // The container receives the same Account object this API holds, and gets it
                // before RefreshButtonsState and FillTreeView are called on it.
                container.Account = Account;
                container.RefreshButtonsState();
                container.FillTreeView();
                // ShowDialog blocks until the user closes the wizard, so FinishResult is read only
                // after the dialog has ended.
                wizardForm.ShowDialog();
                // Only FinishResult.Backup counts as Success. Cancel, Restore and
                // BackupWithFinalScreen all come back as UserCancelled.
                switch (wizardForm.FinishResult)
                {
                    case FinishResult.Backup:
                        SysLog.Trace("LaunchOnlineBackupWizard(string titleText = {0}) = ResultCode.Success", titleText);
                        return ResultCode.Success;

                    case FinishResult.Cancel:
                    case FinishResult.Restore:
                    case FinishResult.BackupWithFinalScreen:
                        SysLog.Trace("LaunchOnlineBackupWizard(string titleText = {0}) = ResultCode.UserCancelled", titleText);
                        return ResultCode.UserCancelled;

                    // An unlisted FinishResult throws here and is caught below, so the caller sees
                    // UnexpectedError and never the exception itself.
                    default:
                        throw new NotSupportedException();
                }
            }
            catch (Exception ex)
            {
                // Failures in culture setup, form creation, the container calls or the dialog are
                // all logged with the title and reported as UnexpectedError.
                SysLog.LogError(ex, "LaunchOnlineBackupWizard(string titleText = {0}) = ResultCode.GeneralError", titleText);
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Same flow as the overload above, except that the wizard keeps the title the factory gave
        /// it.
        /// </summary>
        public ResultCode LaunchOnlineBackupWizard()
        {
            // check if authenticated
            if (!Authentificated)
            {
                SysLog.Trace("LaunchOnlineBackupWizard() = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                //Set the current culture
                SetCulture();

                // get the wizard dialog.
                WizardForm wizardForm = OnlineWizardFactory.Instance.CreateOnlineBackupWizardForm();
                wizardForm.StartPosition = FormStartPosition.CenterScreen;
                CyveTix.Backup.OnlineBackupContainer container = (CyveTix.Backup.OnlineBackupContainer)wizardForm.WizardContainer;
                container.Account = Account;
                container.RefreshButtonsState();
                container.FillTreeView();
                wizardForm.ShowDialog();
                // The same mapping applies: only FinishResult.Backup is Success, and the other
                // three listed values are UserCancelled.
                switch (wizardForm.FinishResult)
                {
                    case FinishResult.Backup:
                        SysLog.Trace("LaunchOnlineBackupWizard() = ResultCode.Success");
                        return ResultCode.Success;

                    case FinishResult.Cancel:
                    case FinishResult.Restore:
                    case FinishResult.BackupWithFinalScreen:
                        SysLog.Trace("LaunchOnlineBackupWizard() = ResultCode.UserCancelled");
                        return ResultCode.UserCancelled;

                    default:
                        throw new NotSupportedException();
                }
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "LaunchOnlineBackupWizard() = ResultCode.GeneralError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Unlike the backup wizard, the account reaches this form through the static
        /// SStorageLib.Global._Account. That value stays set after this method returns.
        /// </summary>
        public ResultCode LaunchOnlineRestoreWizard(string titleText)
        {
            // check if authenticated
            if (!Authentificated)
            {
                SysLog.Trace("LaunchOnlineRestoreWizard(string titleText = {0}) = ResultCode.UserNotAuthenticated", titleText);
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                // set the current culture
                SetCulture();

                // get the wizard dialog
                SStorageLib.Global._Account = Account;
                // The factory receives the value just stored in the global, which is the same
                // object as Account.
                WizardForm wizardForm = OnlineWizardFactory.Instance.CreateRecoveryBackupWizardForm(SStorageLib.Global._Account);
                wizardForm.TitleText = titleText;
                wizardForm.StartPosition = FormStartPosition.CenterScreen;
                wizardForm.ShowDialog();
                // As in the backup wizard, only FinishResult.Backup maps to Success, and a Restore
                // finish maps to UserCancelled.
                switch (wizardForm.FinishResult)
                {
                    case FinishResult.Backup:
                        SysLog.Trace("LaunchOnlineRestoreWizard(string titleText = {0}) = ResultCode.Success", titleText);
                        return ResultCode.Success;

                    case FinishResult.BackupWithFinalScreen:
                    case FinishResult.Restore:
                    case FinishResult.Cancel:
                        SysLog.Trace("LaunchOnlineRestoreWizard(string titleText = {0}) = ResultCode.UserCancelled", titleText);
                        return ResultCode.UserCancelled;

                    default:
                        throw new NotSupportedException();
                }
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "LaunchOnlineRestoreWizard(string titleText = {0}) = ResultCode.GeneralError", titleText);
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Same as the overload above but without setting TitleText. It also leaves
        /// SStorageLib.Global._Account pointing at the current account.
        /// </summary>
        public ResultCode LaunchOnlineRestoreWizard()
        {
            // check if authenticated
            if (!Authentificated)
            {
                SysLog.Trace("LaunchOnlineRestoreWizard() = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                // set the current culture
                SetCulture();

                // get the wizard dialog
                SStorageLib.Global._Account = Account;
                WizardForm wizardForm = OnlineWizardFactory.Instance.CreateRecoveryBackupWizardForm(SStorageLib.Global._Account);
                wizardForm.StartPosition = FormStartPosition.CenterScreen;
                wizardForm.ShowDialog();
                switch (wizardForm.FinishResult)
                {
                    case FinishResult.Backup:
                        SysLog.Trace("LaunchOnlineRestoreWizard() = ResultCode.Success");
                        return ResultCode.Success;

                    case FinishResult.BackupWithFinalScreen:
                    case FinishResult.Restore:
                    case FinishResult.Cancel:
                        SysLog.Trace("LaunchOnlineRestoreWizard() = ResultCode.UserCancelled");
                        return ResultCode.UserCancelled;

                    default:
                        throw new NotSupportedException();
                }
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "LaunchOnlineRestoreWizard() = ResultCode.GeneralError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// A null backupSetID opens the form for a new local backup set. Any other value is taken
        /// as the name of a scheduled task, and that task's backup set is opened for editing.
        /// </summary>
        public ResultCode LaunchLocalBackupWizard(string backupSetID, string titleText)
        {
            // check if authenticated
            if (!Authentificated)
            {
                SysLog.Trace("LaunchLocalBackupWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.UserNotAuthenticated", backupSetID, titleText);
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                LocalBackupStepForm windowsForm = new LocalBackupStepForm();
                windowsForm.TitleText = titleText;
                windowsForm.StartPosition = FormStartPosition.CenterScreen;
                if (backupSetID == null)
                {
                    windowsForm.LoadBackupUI();
                }
                else
                {
                    // The ID is looked up as a scheduled task name. An unknown name returns
                    // ScheduleNotExist before the form is shown.
                    Task backupSetTask = ScheduleOperations.GetScheduledTaskByName(backupSetID);
                    if (backupSetTask == null)
                    {
                        SysLog.Trace("LaunchLocalBackupWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.ScheduleNotExist", backupSetID, titleText);
                        return ResultCode.ScheduleNotExist;
                    }

                    string xmlFile;
                    string lockKey;
                    // The task's Parameters are split into a lock key and the path of the backup
                    // set's XML file. Only the XML path is used afterwards.
                    LocalBackupContainer.ParseSchedulerArguments(backupSetTask.Parameters, out lockKey, out xmlFile);

                    // When LocalBackupService reports the XML file as busy, editing is refused
                    // with BackupSetFileIsBusy and the form is never shown.
                    if (LocalBackupService.IsFileBusy(xmlFile))
                    {
                        SysLog.Trace("LaunchLocalBackupWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.BackupSetFileIsBusy", backupSetID, titleText);
                        return ResultCode.BackupSetFileIsBusy;
                    }
                    windowsForm.LoadEditBackupSet(backupSetTask, xmlFile);
                }
                windowsForm.ShowDialog();
                // Only FinishResult.Backup is Success. Cancel, BackupWithFinalScreen and Restore
                // are UserCancelled, and any other value ends in UnexpectedError through the
                // catch.
                switch (windowsForm.FinishResult)
                {
                    case FinishResult.Backup:
                        SysLog.Trace("LaunchLocalBackupWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.Success", backupSetID, titleText);
                        return ResultCode.Success;

                    case FinishResult.Cancel:
                    case FinishResult.BackupWithFinalScreen:
                    case FinishResult.Restore:
                        SysLog.Trace("LaunchLocalBackupWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.UserCancelled", backupSetID, titleText);
                        return ResultCode.UserCancelled;

                    default:
                        throw new NotSupportedException();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the task lookup, argument parsing, the busy check or the form
                // are logged with both arguments and returned as UnexpectedError.
                SysLog.LogError(ex, "LaunchLocalBackupWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.UserCancelled", backupSetID, titleText);
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Same flow as the two-argument overload but without a title. The lock key out value,
        /// named lockMutex here, is likewise unused.
        /// </summary>
        public ResultCode LaunchLocalBackupWizard(string backupSetID)
        {
            // check if authenticated
            if (!Authentificated)
            {
                SysLog.Trace("LaunchLocalBackupWizard(string backupSetID = {0}) = ResultCode.UserNotAuthenticated", backupSetID);
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                LocalBackupStepForm windowsForm = new LocalBackupStepForm();
                windowsForm.StartPosition = FormStartPosition.CenterScreen;

                if (backupSetID == null)
                {
                    windowsForm.LoadBackupUI();
                }
                else
                {
                    Task backupSetTask = ScheduleOperations.GetScheduledTaskByName(backupSetID);
                    if (backupSetTask == null)
                    {
                        SysLog.Trace("LaunchLocalBackupWizard(string backupSetID = {0}) = ResultCode.ScheduleNotExist", backupSetID);
                        return ResultCode.ScheduleNotExist;
                    }

                    string xmlFile;
                    string lockMutex;

                    LocalBackupContainer.ParseSchedulerArguments(backupSetTask.Parameters, out lockMutex, out xmlFile);
                    if (LocalBackupService.IsFileBusy(xmlFile))
                    {
                        SysLog.Trace("LaunchLocalBackupWizard(string backupSetID = {0}) = ResultCode.BackupSetFileIsBusy", backupSetID);
                        return ResultCode.BackupSetFileIsBusy;
                    }
                    windowsForm.LoadEditBackupSet(backupSetTask, xmlFile);
                }
                windowsForm.ShowDialog();
                // The result mapping matches the two-argument overload.
                switch (windowsForm.FinishResult)
                {
                    case FinishResult.Backup:
                        SysLog.Trace("LaunchLocalBackupWizard(string backupSetID = {0}) = ResultCode.Success", backupSetID);
                        return ResultCode.Success;

                    case FinishResult.Cancel:
                    case FinishResult.BackupWithFinalScreen:
                    case FinishResult.Restore:
                        SysLog.Trace("LaunchLocalBackupWizard(string backupSetID = {0}) = ResultCode.UserCancelled", backupSetID);
                        return ResultCode.UserCancelled;

                    default:
                        throw new NotSupportedException();
                }
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "LaunchLocalBackupWizard(string backupSetID = {0}) = ResultCode.UserCancelled", backupSetID);
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// A null backupSetID opens the general restore screen. Otherwise the named task's
        /// parameters give the backup set's XML file, and restore opens for that file.
        /// </summary>
        public ResultCode LaunchLocalRestoreWizard(string backupSetID, string titleText)
        {
            // check if authenticated
            if (!Authentificated)
            {
                SysLog.Trace("LaunchLocalRestoreWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.UserNotAuthenticated", backupSetID, titleText);
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                LocalBackupStepForm windowsForm = new LocalBackupStepForm();
                windowsForm.TitleText = titleText;
                windowsForm.StartPosition = FormStartPosition.CenterScreen;
                if (backupSetID == null)
                {
                    windowsForm.LoadRestoreUI();
                }
                else
                {
                    Task backupSetTask = ScheduleOperations.GetScheduledTaskByName(backupSetID);
                    if (backupSetTask == null)
                    {
                        SysLog.Trace("LaunchLocalRestoreWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.ScheduleNotExist", backupSetID, titleText);
                        return ResultCode.ScheduleNotExist;
                    }

                    string xmlFile;
                    string lockMutex;
                    // Only the XML path from the task parameters is used. LoadRestoreFileUI
                    // receives it directly.
                    LocalBackupContainer.ParseSchedulerArguments(backupSetTask.Parameters, out lockMutex, out xmlFile);
                    windowsForm.LoadRestoreFileUI(xmlFile);
                }
                windowsForm.ShowDialog();
                // Here too, only FinishResult.Backup maps to Success.
                switch (windowsForm.FinishResult)
                {
                    case FinishResult.Backup:
                        SysLog.Trace("LaunchLocalRestoreWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.Success", backupSetID, titleText);
                        return ResultCode.Success;

                    case FinishResult.Cancel:
                    case FinishResult.BackupWithFinalScreen:
                    case FinishResult.Restore:
                        SysLog.Trace("LaunchLocalRestoreWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.UserCancelled", backupSetID, titleText);
                        return ResultCode.UserCancelled;

                    default:
                        throw new NotSupportedException();
                }
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "LaunchLocalRestoreWizard(string backupSetID = {0}, string titleText = {1}) = ResultCode.GeneralError", backupSetID, titleText);
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Same as the overload above but without a title.
        /// </summary>
        public ResultCode LaunchLocalRestoreWizard(string backupSetID)
        {
            // check if authenticated
            if (!Authentificated)
            {
                SysLog.Trace("LaunchLocalRestoreWizard(string backupSetID = {0}) = ResultCode.UserNotAuthenticated", backupSetID);
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                LocalBackupStepForm windowsForm = new LocalBackupStepForm();
                windowsForm.StartPosition = FormStartPosition.CenterScreen;
                if (backupSetID == null)
                {
                    windowsForm.LoadRestoreUI();
                }
                else
                {
                    Task backupSetTask = ScheduleOperations.GetScheduledTaskByName(backupSetID);
                    if (backupSetTask == null)
                    {
                        SysLog.Trace("LaunchLocalRestoreWizard(string backupSetID = {0}) = ResultCode.ScheduleNotExist", backupSetID);
                        return ResultCode.ScheduleNotExist;
                    }

                    string xmlFile;
                    string lockMutex;
                    LocalBackupContainer.ParseSchedulerArguments(backupSetTask.Parameters, out lockMutex, out xmlFile);
                    windowsForm.LoadRestoreFileUI(xmlFile);
                }
                windowsForm.ShowDialog();
                switch (windowsForm.FinishResult)
                {
                    case FinishResult.Backup:
                        SysLog.Trace("LaunchLocalRestoreWizard(string backupSetID = {0}) = ResultCode.Success", backupSetID);
                        return ResultCode.Success;

                    case FinishResult.Cancel:
                    case FinishResult.BackupWithFinalScreen:
                    case FinishResult.Restore:
                        SysLog.Trace("LaunchLocalRestoreWizard(string backupSetID = {0}) = ResultCode.UserCancelled", backupSetID);
                        return ResultCode.UserCancelled;

                    default:
                        throw new NotSupportedException();
                }
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "LaunchLocalRestoreWizard(string backupSetID = {0}) = ResultCode.GeneralError", backupSetID);
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Lists local backup sets by the names of their scheduled tasks. The out array is never
        /// null: it is empty when the user is not authenticated or when anything fails.
        /// </summary>
        public ResultCode EnumerateLocalBackupSets(out string[] localBackupSets)
        {
            // check if authenticated
            if (!Authentificated)
            {
                // An out parameter must be assigned before returning, which is why this early path
                // sets an empty array.
                localBackupSets = new string[0];
                SysLog.Trace("EnumerateLocalBackupSets(out string[{0}] localBackupSets=[{1}]) = ResultCode.UserNotAuthenticated", localBackupSets.Length, string.Join(", ", localBackupSets));
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                TaskCollection localBackupTaskNames = TaskService.GetTasksLocalBackup();
                localBackupSets = new string[localBackupTaskNames.Count];
                // Copies each task's Name in collection order. For example, three local backup
                // tasks give a three-element array of their names, and none gives an empty array.
                for (int i = 0; i != localBackupTaskNames.Count; i++)
                    localBackupSets[i] = localBackupTaskNames[i].Name;

                SysLog.Trace("EnumerateLocalBackupSets(out string[{0}] localBackupSets=[{1}]) = ResultCode.Success", localBackupSets.Length, string.Join(", ", localBackupSets));
                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                // Reset so that an array left partly filled by the loop is not handed back.
                localBackupSets = new string[0];
                SysLog.LogError(ex, "EnumerateLocalBackupSets(out string[{0}] localBackupSets=[{1}]) = ResultCode.GeneralError", localBackupSets.Length, string.Join(", ", localBackupSets));
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Runs an existing local backup set now by starting its scheduled task.
        /// </summary>
        public ResultCode BackupNowLocal(string backupSetID)
        {
            // check if authenticated
            if (!Authentificated)
            {
                SysLog.Trace("BackupNowLocal(string backupSetID = {0}) = ResultCode.UserNotAuthenticated", backupSetID);
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                // Null is rejected with InvalidInputParameters, inside try and after the
                // authentication check.
                if (backupSetID == null)
                {
                    SysLog.Trace("BackupNowLocal(string backupSetID = {0}) = ResultCode.InvalidInputParameters", backupSetID);
                    return ResultCode.InvalidInputParameters;
                }
                Task localBackupTask = ScheduleOperations.GetScheduledTaskByName(backupSetID);
                if (localBackupTask == null)
                {
                    SysLog.Trace("BackupNowLocal(string backupSetID = {0}) = ResultCode.ScheduleNotExist", backupSetID);
                    return ResultCode.ScheduleNotExist;
                }
                string xmlFile;
                string lockKey;
                // Parsing is the same as in the wizards: the lock key is discarded, and the XML
                // path decides whether the set is busy.
                LocalBackupContainer.ParseSchedulerArguments(localBackupTask.Parameters, out lockKey, out xmlFile);
                if (LocalBackupService.IsFileBusy(xmlFile))
                {
                    SysLog.Trace("BackupNowLocal(string backupSetID = {0}) = ResultCode.BackupSetFileIsBusy", backupSetID);
                    return ResultCode.BackupSetFileIsBusy;
                }
                // Success means only that Run returned without throwing. The backup's own outcome
                // is not checked here.
                localBackupTask.Run();
                SysLog.Trace("BackupNowLocal(string backupSetID = {0}) = ResultCode.Success", backupSetID);
                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "BackupNowLocal(string backupSetID = {0}) = ResultCode.GeneralError", backupSetID);
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Starts an online backup through TaskService.StartSOSUA for the signed-in login in
        /// NEW_BACKUP mode, and translates each listed run result into its own ResultCode.
        /// </summary>
        public ResultCode BackupNowOnline()
        {
            // check if authenticated
            if (!Authentificated)
            {
                SysLog.Trace("BackupNowOnline() = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                switch (TaskService.StartSOSUA(_account.Login, TaskService.SOSUARunMode.NEW_BACKUP))
                {
                    case TaskService.SOSUARunResult.Success:
                        SysLog.Trace("BackupNowOnline() = ResultCode.Success");
                        return ResultCode.Success;

                    case TaskService.SOSUARunResult.SosuaNotFound:
                        SysLog.Trace("BackupNowOnline() = ResultCode.SOSUploadagentNotFound");
                        return ResultCode.SOSUploadagentNotFound;

                    case TaskService.SOSUARunResult.AnotherBackupIsRunning:
                        SysLog.Trace("BackupNowOnline() = ResultCode.BackupAlreadyRunning");
                        return ResultCode.BackupAlreadyRunning;

                    case TaskService.SOSUARunResult.ErrorWhileDeletingTemporaryFiles:
                        SysLog.Trace("BackupNowOnline() = ResultCode.CannotDeleteTemporaryFiles");
                        return ResultCode.CannotDeleteTemporaryFiles;

                    // An unlisted run result throws here, and the catch turns it into
                    // UnexpectedError.
                    default:
                        throw new NotSupportedException();
                }
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "BackupNowOnline() = ResultCode.GeneralError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Reports whether ProcessManager finds a local backup process running. The check takes no
        /// account argument, so the account matters only for the gate.
        /// </summary>
        public ResultCode GetLocalBackupStatus(out BackupStatus status)
        {
            // Assigned before the gate, so the not-authenticated and failure exits both leave
            // status at BackupNotRunning.
            status = BackupStatus.BackupNotRunning;

            // check if authenticated
            if (!Authentificated)
            {
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                // The status is set from one process check, so it only reflects that moment.
                if (ProcessManager.IsSosLocalBackupRunning())
                    status = BackupStatus.BackupIsRunning;
                else
                    status = BackupStatus.BackupNotRunning;

                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "Exception occured while running GetLocalBackupStatus()");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Finds the completion time of the newest completed online backup for the current login in
        /// the local history table.
        /// </summary>
        public ResultCode GetLastOnlineBackupTime(out DateTime lastBackupDate)
        {
            // check if authenticated            
            lastBackupDate = DateTime.MinValue;
            // DateTime.MinValue remains in the out value on every path that is not Success, so
            // callers should check the ResultCode rather than the date.
            if (!Authentificated)
            {                
                SysLog.Trace("GetLastOnlineBackupTime(out DateTime lastBackupDate={0}) = ResultCode.UserNotAuthenticated", lastBackupDate);
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                // Rows are sorted by dCompleted descending, so the first row holds the latest
                // completed backup. The login is bound to the ? parameter instead of being pasted
                // into the SQL.
                DataTable dt = DBManager.GetDataTable("select dCompleted from tbl_historymaster where tStatus = 'Complete' AND tUsername = ? ORDER BY dCompleted DESC", _account.Login);
                // A null table from DBManager is treated as an error, separate from an empty
                // result.
                if (dt == null)
                {
                    SysLog.Trace("GetLastOnlineBackupTime(out DateTime lastBackupDate={0}) = ResultCode.GeneralError (tbl_historymaster == null)", lastBackupDate);
                    return ResultCode.UnexpectedError;
                }
                // No matching rows means this login never completed a backup. That case gets its
                // own ResultCode instead of an error.
                if (dt.Rows.Count == 0)
                {
                    SysLog.Trace("GetLastOnlineBackupTime(out DateTime lastBackupDate={0}) = ResultCode.NoBackupsWerePerformed", lastBackupDate);
                    return ResultCode.NoBackupsWerePerformed;
                }

                // The cast expects dCompleted to arrive as a DateTime. DBNull or any other type
                // throws and ends in UnexpectedError.
                lastBackupDate = (DateTime)dt.Rows[0][0];
                SysLog.Trace("GetLastOnlineBackupTime(out DateTime lastBackupDate={0}) = ResultCode.Success", lastBackupDate);
                return ResultCode.Success;
            }
            catch (Exception e)
            {
                SysLog.LogError(e, "GetLastOnlineBackupTime(out DateTime lastBackupDate={0}) = ResultCode.GeneralError", lastBackupDate);
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Turns a numeric ResultCode into a localized message by mapping the number to its enum
        /// member name and using that name as a resource key. No authentication is needed.
        /// </summary>
        public ResultCode GetStatusMessage(long statusID, out string errorMessage)
        {
            errorMessage = string.Empty;
            try
            {
                // Enum.GetName returns null when no ResultCode member has this value. That case is
                // reported as ErrorCodeNotFound, with errorMessage left null.
                errorMessage = Enum.GetName(typeof(ResultCode), statusID);
                if (errorMessage == null)
                {
                    SysLog.Trace("GetStatusMessage(long statusID = {0}, out string errorMessage = {1}) = ResultCode.ErrorCodeNotFound", statusID, errorMessage);
                    return ResultCode.ErrorCodeNotFound;
                }
                // For example, the numeric value of ResultCode.UserCancelled gives the name
                // "UserCancelled", and the resource stored under that name becomes the message.
                errorMessage = Properties.Resources.GetResourceByName(errorMessage);
                SysLog.Trace("GetStatusMessage(long statusID = {0}, out string errorMessage = {1}) = ResultCode.Success", statusID, errorMessage);
                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "GetStatusMessage(long statusID = {0}, out string errorMessage = {1}) = ResultCode.GeneralError", statusID, errorMessage);
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Reports the account's available space, converted from kilobytes to bytes. The out value
        /// stays -1 whenever the result is not Success.
        /// </summary>
        public ResultCode GetTotalOnlineStorageInBytes(out Int64 storageBytes)
        {
            storageBytes = -1;
            // check if authenticated
            if (!Authentificated)
            {
                SysLog.Trace("GetTotalOnlineStorageInBytes(out long storageBytes={0}) = ResultCode.UserNotAuthenticated", storageBytes);
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                // Multiplies by 1024: an account showing 2048 KB reports 2,097,152 bytes.
                storageBytes = _account.AvialableSpaceInKb * 1024;
                SysLog.Trace("GetTotalOnlineStorageInBytes(out long storageBytes={0}) = ResultCode.Success", storageBytes);
                return ResultCode.Success;
            }
            catch (Exception e)
            {
                SysLog.LogError(e, "GetTotalOnlineStorageInBytes(out long storageBytes={0}) = ResultCode.Success", storageBytes);
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Reports how many bytes the account uses online, along with the date produced by
        /// RecoveryMax.GetLastRecoveryDate.
        /// </summary>
        public ResultCode GetTotalOnlineStorageUsedInBytes(out Int64 storageUsedBytes, out DateTime atDate)
        {
            storageUsedBytes = -1;
            atDate = DateTime.MinValue;            

            // check if authenticated
            if (!Authentificated)
            {
                SysLog.Trace("GetTotalOnlineStorageUsedInBytes(out long storageUsedBytes = {0}, out DateTime atDate = {1}) = ResultCode.UserNotAuthenticated", storageUsedBytes, atDate);
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                // RecoveryMax is loaded for the current account before its last recovery date is
                // requested.
                RecoveryMax recoveryMax = new RecoveryMax();
                recoveryMax.Load(_account);
                // A true result from GetLastRecoveryDate ends the call with
                // RefreshRecoveryDataNeverSuccessfulFinished. storageUsedBytes is still -1, and
                // atDate holds whatever that call set. Only a false result goes on to read usage.
                if (recoveryMax.GetLastRecoveryDate(out atDate) == true)
                {
                    SysLog.Trace("GetTotalOnlineStorageUsedInBytes(out long storageUsedBytes = {0}, out DateTime atDate = {1}) = ResultCode.RefreshRecoveryDataNeverSuccessfulFinished", storageUsedBytes, atDate);
                    return ResultCode.RefreshRecoveryDataNeverSuccessfulFinished;
                }
                // The byte count comes from RecoverDB for the account. atDate keeps the value
                // GetLastRecoveryDate produced.
                storageUsedBytes = RecoverDB.GetTotalOnlineStorageUsedInBytes(_account);
                SysLog.Trace("GetTotalOnlineStorageUsedInBytes(out long storageUsedBytes = {0}, out DateTime atDate = {1}) = ResultCode.Success", storageUsedBytes, atDate);
                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "GetTotalOnlineStorageUsedInBytes(out long storageUsedBytes = {0}, out DateTime atDate = {1}) = ResultCode.GeneralError", storageUsedBytes, atDate);
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Refreshes the account's recovery data synchronously: the service is started with no
        /// callback, and the call blocks in WaitFinish until it ends.
        /// </summary>
        public ResultCode RefreshRecoveryData()
        {
            // check if authenticated
            if (!Authentificated)
            {
                SysLog.Trace("RefreshRecoveryData() = ResultCode.UserNotAuthenticated");
                return ResultCode.UserNotAuthenticated;
            }
            try
            {
                LoadRecoveryDataService service = LoadRecoveryDataService.GetService(_account);
                service.Start(null);
                RefreshDataResult refreshResult = service.WaitFinish();

                // Network, server and general failures all become UnexpectedError. The specific
                // RefreshDataResult survives only in the trace.
                switch (refreshResult)
                {
                    case RefreshDataResult.Cancelled:
                        SysLog.Trace("RefreshRecoveryData() = ResultCode.UserCancelled");
                        return ResultCode.UserCancelled;

                    case RefreshDataResult.Success:
                        SysLog.Trace("RefreshRecoveryData() = ResultCode.Success");
                        return ResultCode.Success;

                    case RefreshDataResult.NetworkError:
                    case RefreshDataResult.GeneralError:
                    case RefreshDataResult.ServerError:
                        SysLog.Trace("RefreshRecoveryData() (RefreshDataResult={0}) = ResultCode.GeneralError", refreshResult);
                        return ResultCode.UnexpectedError;

                    // Unlisted values throw and are caught below, which returns UnexpectedError.
                    default:
                        throw new NotSupportedException();
                }
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "RefreshRecoveryData() = ResultCode.GeneralError");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Deletes a local backup set, first its scheduled task and then its files through
        /// LocalBackupHelperClass.
        /// </summary>
        public ResultCode RemoveLocalBackupSet(string backupSetID)
        {
            // check if authenticated
            if (!Authentificated)
            {
                SysLog.Trace("RemoveLocalBackupSet(string backupSetID = {0}) = ResultCode.UserNotAuthenticated", backupSetID);
                return ResultCode.UserNotAuthenticated;
            }

            try
            {
                // Null is rejected with InvalidInputParameters before any lookup.
                if (backupSetID == null)
                {
                    SysLog.Trace("RemoveLocalBackupSet(string backupSetID = {0}) = ResultCode.InvalidInputParameters", backupSetID);
                    return ResultCode.InvalidInputParameters;
                }

                // The task is checked by name and then fetched as well. Either step failing
                // returns ScheduleNotExist.
                if (ScheduleOperations.ScheduledTaskExist(backupSetID) == false)
                {
                    SysLog.Trace("RemoveLocalBackupSet(string backupSetID = {0}) = ResultCode.ScheduleNotExist", backupSetID);
                    return ResultCode.ScheduleNotExist;
                }

                Task backupSetTask = ScheduleOperations.GetScheduledTaskByName(backupSetID);
                if (backupSetTask == null)
                {
                    SysLog.Trace("RemoveLocalBackupSet(string backupSetID = {0}) = ResultCode.ScheduleNotExist", backupSetID);
                    return ResultCode.ScheduleNotExist;
                }

                string xmlFile;
                string lockKey;
                // The lock key is discarded. The XML path is used both for the busy check and for
                // removing the set's files.
                LocalBackupContainer.ParseSchedulerArguments(backupSetTask.Parameters, out lockKey, out xmlFile);

                // A busy XML file stops removal before anything is deleted, so a set in use is
                // left whole.
                if (LocalBackupService.IsFileBusy(xmlFile))
                {
                    SysLog.Trace("RemoveLocalBackupSet(string backupSetID = {0}) = ResultCode.BackupSetFileIsBusy", backupSetID);
                    return ResultCode.BackupSetFileIsBusy;
                }

                // The scheduled task is deleted before the files. If file removal then fails, the
                // task is already gone and the files remain.
                Scheduler scheduler = new Scheduler();
                scheduler.DeleteTask(backupSetID);

                try
                {
                    LocalBackupHelperClass helper = new LocalBackupHelperClass();
                    helper.RemoveBackupSets(xmlFile);
                }
                catch (System.Runtime.InteropServices.COMException xu)
                {
                    // A COMException from file removal is traced and returned as UnexpectedError
                    // here. Other exceptions reach the outer catch, which gives the same result.
                    SysLog.Trace("Error occured while deleting backup set files.");
                    SysLog.Trace(xu.Message);
                    return ResultCode.UnexpectedError;
                }

                SysLog.Trace("RemoveLocalBackupSet(string backupSetID = {0}) = ResultCode.Success", backupSetID);
                return ResultCode.Success;
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "RemoveLocalBackupSet(string backupSetID = {0}) = ResultCode.GeneralError", backupSetID);
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Maps the server's ReturnCode to a ResultCode. Three codes have fixed matches, and every
        /// other code is shifted into the 1100 range by arithmetic on its numeric value.
        /// </summary>
        private ResultCode ReturnCodeToResultCode(ReturnCode serverCode)
        {
            switch (serverCode)
            {
                case ReturnCode.Ok:
                    return ResultCode.Success;
                case ReturnCode.AccountExpired:
                    return ResultCode.UnexpectedError;
                case ReturnCode.AccountExists:
                    return ResultCode.InvalidInputParameters;
                default:
                    break;
            }
            // Codes below 16 become 1100 + code - 1, and the rest become 1100 + code - 2. For
            // example, 3 becomes 1102 and 20 becomes 1118. The cast does not check that ResultCode
            // defines the resulting number.
            int serverCodeInt = (int)serverCode;
            if (serverCodeInt < 16)
                return (ResultCode)(1100 + ((int)serverCode) - 1);
            else
                return (ResultCode)(1100 + ((int)serverCode) - 2);
        }

        /// <summary>
        /// Creates an account on the server through UserService without needing a signed-in user,
        /// and translates the server's answer with ReturnCodeToResultCode.
        /// </summary>
        public ResultCode CreateAccount(string firstName, string userName, string password, string emailID)
        {
            try
            {
                UserService service = new UserService();
                ReturnCode ret;
                // An InvalidOperationException from the service call itself returns
                // UnknownServerResponse. The same exception type thrown anywhere else falls
                // through to the outer handlers.
                try
                {
                    ret = service.CreateAccount(firstName, userName, password, emailID);
                }
                catch (System.InvalidOperationException ioe)
                {
                    // The password is never written to the log. Every trace in this method writes
                    // "******" in its place.
                    SysLog.LogError(ioe, "CreateAccount(string firstName={0}, string userName={1}, string password={2}, string emailID={3}", firstName, userName, "******", emailID);
                    return ResultCode.UnknownServerResponse;
                }
                ResultCode retCode = ReturnCodeToResultCode(ret);
                // The mapped code is traced both by name and as its number, which helps when
                // ResultCode has no member for a number produced by the arithmetic mapping.
                SysLog.Trace("CreateAccount = {0} = (int){1}", retCode, (Int64)retCode);
                SysLog.Trace("CreateAccount(string firstName={0}, string userName={1}, string password={2}, string emailID={3}", firstName, userName, "******", emailID);
                return retCode;
            }
            catch (CorruptedConfigurationException ccex)
            {
                // A CorruptedConfigurationException, whether from creating the service or from any
                // later step, becomes ConfigurationError. Any other exception becomes
                // UnexpectedError.
                SysLog.LogError(ccex, "CreateAccount(string firstName={0}, string userName={1}, string password={2}, string emailID={3}", firstName, userName, "******", emailID);
                return ResultCode.ConfigurationError;
            }
            catch (Exception e)
            {
                SysLog.LogError(e, "CreateAccount(string firstName={0}, string userName={1}, string password={2}, string emailID={3}", firstName, userName, "******", emailID);
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Stores the proxy settings and then applies them, reporting success as a bool rather than
        /// a ResultCode. No authentication is needed.
        /// </summary>
        public bool SetProxySettings(bool enableProxy, string address, int port, string username, string password)
        {
            try
            {
                InternetProxy proxySettings = new InternetProxy();
                proxySettings.ProxyEnable = enableProxy;
                proxySettings.Address = address;
                proxySettings.Port = port;
                proxySettings.User = username;
                proxySettings.Password = password;
                // Save runs before Apply, so if Apply throws, Save has already run and the method
                // still returns false.
                proxySettings.Save();
                proxySettings.Apply();
                return true;
            }
            catch (Exception e)
            {
                SysLog.LogError(e, "SetProxySettings(bool enableProxy, string address, int port, string username, string password) = ResultCode.GeneralError");
                return false;
            }
        }

        /// <summary>
        /// Loads the saved proxy settings and copies them into the out parameters. No
        /// authentication is needed.
        /// </summary>
        public bool GetProxySettings(out bool enableProxy, out string address, out int port, out string username, out string password)
        {
            try
            {
                InternetProxy proxySettings = new InternetProxy();
                proxySettings.Load();
                enableProxy = proxySettings.ProxyEnable;
                address = proxySettings.Address;
                port = proxySettings.Port;
                username = proxySettings.User;
                password = proxySettings.Password;
                return true;
            }
            catch (Exception e)
            {
                // All out parameters must be assigned on this path too, so fixed defaults replace
                // anything partly copied from proxySettings.
                enableProxy = false;
                address = String.Empty;
                port = 0;
                username = String.Empty;
                password = String.Empty;
                SysLog.LogError(e, "GetProxySettings(bool enableProxy, string address, int port, string username, string password) = ResultCode.GeneralError");
                return false;
            }
        }

        /// <summary>
        /// Signs in through Login and turns its LoginResult into a ResultCode for callers that only
        /// work with ResultCode.
        /// </summary>
        public ResultCode Authenticate(string username, string password)
        {
            // LanriVo.Services.FW11_GDI_BugFix is called before the login attempt, outside the
            // try, on every call.
            LanriVo.Services.FW11_GDI_BugFix();

            try
            {
                LoginResult loginResult = Login(username, password);
                // The status is read back from AuthManager, where the authentication call inside
                // Login left it.
                UserAccountStatus status = AuthManager.AccountStatus;
                SysLog.Trace("Login(string username = {0}, string password = {1}) = LoginResult.{2}", username, "******", loginResult);
                ResultCode result;
                // Any OK login gives Success, whatever the account status. Here the status only
                // chooses the trace message. Login decides whether an account is kept, and
                // Authentificated then decides whether the gated calls work.
                if (loginResult == LoginResult.OK)
                {
                    result = ResultCode.Success;
                    switch (status)
                    {
                        case UserAccountStatus.Active:
                            SysLog.Trace("Account active");
                            break;
                        case UserAccountStatus.Expired:
                            SysLog.Trace("Account expired");
                            break;
                        case UserAccountStatus.Locked:
                            SysLog.Trace("Account locked");
                            break;
                        case UserAccountStatus.Canceled:
                            SysLog.Trace("Account cancelled");
                            break;
                        case UserAccountStatus.Inactive:
                            SysLog.Trace("Account inactive");
                            break;
                        default:
                            SysLog.Trace("Account {0}", status);
                            break;
                    }
                }
                else
                {
                    // Failed logins map as follows: server unreachable to NoInternetConnection,
                    // rejected credentials to WrongLoginOrPassword, and anything else to
                    // UnexpectedError.
                    switch (loginResult)
                    {
                        case LoginResult.ServerNotAvailable:
                            result = ResultCode.NoInternetConnection;
                            break;
                        case LoginResult.Error:
                            result = ResultCode.UnexpectedError;
                            break;
                        case LoginResult.Fail:
                            result = ResultCode.WrongLoginOrPassword;
                            break;
                        default:
                            result = ResultCode.UnexpectedError;
                            break;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                // The password is masked in this log entry as well.
                SysLog.LogError(ex, "Login(string username = {0}, string password = {1}) = ResultCode.GeneralError", username, "******");
                return ResultCode.UnexpectedError;
            }
        }

        /// <summary>
        /// Overload for callers that do not need the account status. The status is fetched and then
        /// discarded.
        /// </summary>
        public LoginResult Login(string login, string password)
        {
            UserAccountStatus status;
            return Login(login, password, out status);
        }

        /// <summary>
        /// Authenticates against the server and, depending on the account status, keeps an Account
        /// in this API. The LoginResult is returned unchanged.
        /// </summary>
        public LoginResult Login(string login, string password, out UserAccountStatus accountStatus)
        {
            // The saved proxy settings are loaded and applied first, so the authentication request
            // that follows runs with them in place.
            InternetProxy proxy = new InternetProxy();
            proxy.Load();
            proxy.Apply();

            LoginResult loginResult = SOSLibrary.AuthenticationUser.AuthManager.Authentication(login, password, null);
            // AuthManager exposes the status from its last authentication as a static property,
            // which is read immediately after the call.
            accountStatus = AuthManager.AccountStatus;
            string message;
            if (loginResult == LoginResult.OK)
            {
                switch (accountStatus)
                {
                    // Only an Active account turns on auto-login, records this login as the last
                    // one and saves Config. A new Account then replaces any earlier one.
                    case UserAccountStatus.Active:
                        Config.AutoLogin = true;
                        Config.LastLogin = login;
                        Config.Save();
                        _account = new Account(login, password);
                        break;
                    // An Expired account is still stored and ShowExpired is called on it, but
                    // Config is left unchanged.
                    case UserAccountStatus.Expired:
                        _account = new Account(login, password);
                        _account.ShowExpired();
                        SysLog.Trace("Account expired");
                        break;
                    // Locked, cancelled, inactive and any other statuses are only traced. _account
                    // keeps whatever value it had before this call.
                    case UserAccountStatus.Locked:
                        SysLog.Trace("Account locked");
                        break;
                    case UserAccountStatus.Canceled:
                        SysLog.Trace("Account cancelled");
                        break;
                    case UserAccountStatus.Inactive:
                        SysLog.Trace("Account inactive");
                        break;
                    default:
                        message = string.Format("Account {0}", accountStatus.ToString().ToLower());
                        SysLog.Trace(message);
                        break;
                }
            }
            else
            {
                // Any result other than OK leaves _account as it was and is only traced.
                message = string.Format("Can't login because authorization result is LoginResult.{0}", loginResult);
                SysLog.Trace(message);
            }
            return loginResult;
        }

        /// <summary>
        /// Refreshes recovery data for the current account and blocks until it finishes. If the
        /// service from GetService is already running, the method returns GeneralError at once
        /// instead of waiting on it.
        /// </summary>
        public RefreshDataResult RefreshDataFromServer()
        {
            LoadRecoveryDataService service = LoadRecoveryDataService.GetService(_account);
            if (service.IsRuning)
                return RefreshDataResult.GeneralError;

            // No callback is passed because the result is taken from WaitFinish.
            service.Start(null);

            return service.WaitFinish();            
        }

        /// <summary>
        /// Non-blocking counterpart of RefreshDataFromServer. The callback is handed to the
        /// service, or it receives GeneralError immediately when a refresh is already running.
        /// </summary>
        public void StartRefreshDataFromServer(SOSLibrary.RecoveryInfo.RefreshDataFromServerFinishEventHandler callback)
        {
            LoadRecoveryDataService service = LoadRecoveryDataService.GetService(_account);
            bool cb = service.IsRuning;
            if (cb)
            {
                // When the service is busy, the callback runs on the calling thread before this
                // method returns. A null callback means the caller gets no notice at all.
                cb = callback != null;
                if (cb)
                    callback(RefreshDataResult.GeneralError);
            }
            else
                service.Start(callback);
        }
        #endregion
    }
}
