/*
 * Runs one backup of a backup set on a background call by starting DoBackup through a delegate's
 * BeginInvoke, and reports back through events and a shared status field. Progress and failure
 * handlers update backupStatus and the backupProgress snapshot that GetBackupProgress reads.
 * OnBackupFinish collects the result with EndInvoke, records the new file path and raises
 * BackupFinished. Cancelling works by attaching a handler to the private IsCancelled event; once
 * Backup_IsCancelled sees it answer yes, the status becomes BackupCanceled, which CancelBackup
 * waits for.
 */
using System;
using System.Threading;
using System.ComponentModel;
using LocalBackupAPILib;
using ClientApi.LocalBackup.BOs;

namespace ClientApi.LocalBackup.HelperFunctionality
{    
    public sealed partial class Backuper
    {
        /// <summary>
        /// Matches DoBackup's signature so it can be started with BeginInvoke. Its out parameters
        /// only become readable through EndInvoke in OnBackupFinish.
        /// </summary>
        private delegate ResultCode BackupInvoker(string pathToBackupSet, out string pathToNewBackupSet, out BackupClass backuper);
        private event CancelEventHandler IsCancelled;
        public event FailedBackupProgressEventHandler OnFailedProgress;
        public event BackupProgressEventHandler OnProgress;
        public event BackupResultEventHandler BackupFinished;

        private readonly string backupSetFileName;
        private string resultBackupFileName;
        /// <summary>
        /// Written by the progress, failure and cancel handlers and by OnBackupFinish, and polled
        /// by CancelBackup's wait loop.
        /// </summary>
        private LocalBackupStatus backupStatus;
        private Progress backupProgress;

        private Backuper() { }
        internal Backuper(string backupSetFileName, out ResultCode result)
        {
            result = ResultCode.Success;
            this.backupSetFileName = backupSetFileName;
            backupStatus = LocalBackupStatus.BackupNotStarted;
        }

        internal ResultCode Backup()
        {
            // Detaches any always-cancel handler left by an earlier CancelBackup, so a new run is
            // not cancelled at once. Removing a handler that is not attached does nothing.
            IsCancelled -= new CancelEventHandler(Backuper_IsCancelled);
            backupStatus = LocalBackupStatus.BackupNotStarted;
            ResultCode result = ResultCode.Success;
            try
            {
                BackupInvoker testInvoker = new BackupInvoker(DoBackup);
                AsyncCallback callback = new AsyncCallback(OnBackupFinish);
                String pathToNewBackupSet;
                BackupClass bcls;
                // Returns as soon as the call is queued. The out arguments here are never filled;
                // the invoker is passed as state so OnBackupFinish can call EndInvoke on it.
                testInvoker.BeginInvoke(backupSetFileName, out pathToNewBackupSet, out bcls, callback, testInvoker);
            }
            catch (Exception ex)
            {
                // Only a failure to start the call is caught here, so a Success result means the
                // backup was started, not that it succeeded.
                result = ResultCode.UnexpectedError;
                LanriVo.SysLog.LogError(LanriVo.TypeLog.LOCAL_BACKUP_ERROR, ex, "Backuper.Backup(). Error start backup. Backup set file {0}", backupSetFileName);
                System.Threading.Thread.Sleep(1000);
            }
            return result;
        }
        /// <summary>
        /// Blocks the calling thread until the component has polled for cancellation and the status
        /// becomes BackupCanceled, or until 60 seconds pass; a finished or failed backup returns at once.
        /// </summary>
        public ResultCode CancelBackup()
        {
            // 60000 ms times 10000 ticks per millisecond gives 600,000,000 ticks, which is 60
            // seconds.
            long timeOut = TimeSpan.TicksPerMillisecond * 60000;
            // Removing before adding keeps exactly one copy of the handler attached, even when
            // CancelBackup is called again after a timeout.
            IsCancelled -= new CancelEventHandler(Backuper_IsCancelled);
            IsCancelled += new CancelEventHandler(Backuper_IsCancelled);
            ResultCode result;
            TimeSpan timeout = new TimeSpan(timeOut);
            DateTime startTime = DateTime.Now;
            // Polls every 100 ms, and returns at once when the backup has already finished or
            // failed.
            while (backupStatus != LocalBackupStatus.BackupCanceled &&
                backupStatus != LocalBackupStatus.BackupFinished && backupStatus != LocalBackupStatus.BackupFailed)
            {
                Thread.Sleep(100);
                if (DateTime.Now.Subtract(startTime) > timeout)
                {
                    // On timeout, backupStatus is left as it was and the cancel handler stays
                    // attached.
                    result = ResultCode.LBAPI_UnknownError;
                    return result;
                }
            }
            // Success covers all three terminal states, so a caller must read BackupStatus to know
            // whether the backup was really cancelled.
            result = ResultCode.Success;
            return result;
        }
        public ResultCode GetBackupProgress(out uint currentItemNumber, out uint totalItemsCount, out string currentItemName, out bool progressStarted)
        {
            ResultCode returnValue = ResultCode.Success;
            currentItemNumber = 0;
            totalItemsCount = 0;
            progressStarted = false;
            currentItemName = null;

            // Until a progress object exists, the zero and null defaults set above are returned,
            // still with Success.
            if (backupProgress != null)
            {
                currentItemNumber = backupProgress.CurrentItemNumber;
                currentItemName = backupProgress.CurrentItemName;
                totalItemsCount = backupProgress.TotalItemsCount;
                progressStarted = backupProgress.ProgressStarted;
            }
            returnValue = ResultCode.Success;
            return returnValue;
        }

        private void OnBackupFinish(IAsyncResult ar)
        {
            BackupInvoker del = (ar.AsyncState as BackupInvoker);
            String path;
            BackupClass backuper;
            // Collects DoBackup's return value and out path. An exception thrown inside DoBackup
            // is rethrown here.
            ResultCode result = del.EndInvoke(out path, out backuper, ar);
            // A cancel or failure recorded while the backup ran is kept; only otherwise does
            // completion mark the backup as finished.
            if (backupStatus != LocalBackupStatus.BackupCanceled &&
                backupStatus != LocalBackupStatus.BackupFailed)
                backupStatus = LocalBackupStatus.BackupFinished;
            resultBackupFileName = path;
            BackupResultEventArgs eventArg = new BackupResultEventArgs(backupSetFileName, path, result);
            // Raised with a null sender on the thread running the completion callback. It always
            // carries the result code, even for a cancelled or failed run.
            if (BackupFinished != null)
                BackupFinished((object)null, eventArg);
        }

        private void Backup_IsCancelled(out bool pvbCancelled)
        {
            pvbCancelled = false;
            // With no subscriber, which is the case until CancelBackup attaches
            // Backuper_IsCancelled, this reports false and leaves the status untouched.
            if (IsCancelled != null)
            {
                CancelEventArgs eventArg = new CancelEventArgs();
                IsCancelled((object)null, eventArg);
                pvbCancelled = eventArg.Cancel;
                if (pvbCancelled == true)
                    backupStatus = LocalBackupStatus.BackupCanceled;
            }
        }

        private void Backup_OnFailedProgress(int hResult, string bstrItem)
        {
            // A failure overrides only the non-terminal states, so it never replaces
            // BackupCanceled or BackupFinished.
            if (backupStatus == LocalBackupStatus.BackupNotStarted ||
                backupStatus == LocalBackupStatus.BackupStarted ||
                backupStatus == LocalBackupStatus.ProgressStarted)
                backupStatus = LocalBackupStatus.BackupFailed;
            if (this.OnFailedProgress != null)
            {
                Win32Exception win32Exception = new Win32Exception(hResult);
                String errorDescription = String.Empty;
                if (win32Exception != null)
                    errorDescription = win32Exception.Message;
                FailedBackupProgressEventArgs eventArg = new FailedBackupProgressEventArgs(errorDescription, bstrItem);
                this.OnFailedProgress(this, eventArg);
            }
        }

        private void Backup_OnProgress(uint ulCurrentItem, uint ulTotalItems, bool vbInitProgress, string bstrItem)
        {
            backupProgress.CurrentItemName = bstrItem;
            backupProgress.CurrentItemNumber = ulCurrentItem;
            // The status becomes ProgressStarted only on a call with vbInitProgress true, and then
            // it latches. A later call with false keeps it, so ProgressStarted stays true in both
            // the snapshot and the event.
            if (backupStatus != LocalBackupStatus.ProgressStarted)
                if (vbInitProgress == true)
                    backupStatus = LocalBackupStatus.ProgressStarted;
            backupProgress.ProgressStarted = backupStatus == LocalBackupStatus.ProgressStarted;
            backupProgress.TotalItemsCount = ulTotalItems;
            if (this.OnProgress != null)
            {                
                BackupProgressEventArgs eventArg = new BackupProgressEventArgs(ulCurrentItem, ulTotalItems,
                    backupStatus == LocalBackupStatus.ProgressStarted,
                    bstrItem);
                this.OnProgress(this, eventArg);
            }
        }

        private void Backuper_IsCancelled(object sender, CancelEventArgs e)
        {
            // Always asks for cancellation. It is attached only by CancelBackup and detached again
            // by Backup.
            e.Cancel = true;
        }
        
        /// <summary>
        /// Path to a selected backup set file.
        /// </summary>
        public string BackupSetFileName { get { return backupSetFileName; } }

        /// <summary>
        /// Path to a result backup file.
        /// </summary>
        public String ResultBackupFileName { get { return resultBackupFileName; } }

        /// <summary>
        /// Current status of the backup process.
        /// </summary>
        public LocalBackupStatus BackupStatus { get { return backupStatus; } }
    }
}
