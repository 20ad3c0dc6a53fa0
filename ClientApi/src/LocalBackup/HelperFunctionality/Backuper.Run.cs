using System;
using LocalBackupAPILib;
using ClientApi.LocalBackup.BOs;
using ClientApi.LocalBackup.Converters;

namespace ClientApi.LocalBackup.HelperFunctionality
{
    public sealed partial class Backuper
    {
        /// <summary>
        /// Runs the engine's backup of the set on the worker thread that Backup started. The
        /// engine reports through the Backup_* sinks; its error code is the result.
        /// </summary>
        private ResultCode DoBackup(string pathToBackupSet, out string pathToNewBackupSet, out BackupClass backuper)
        {
            backupStatus = LocalBackupStatus.BackupStarted;
            backupProgress = new Progress();
            backuper = new BackupClass();
            backuper.OnProgress += new _IProgressEvents_OnProgressEventHandler(Backup_OnProgress);
            backuper.OnFailedProgress += new _IProgressEvents_OnFailedProgressEventHandler(Backup_OnFailedProgress);
            backuper.IsCancelled += new _IProgressEvents_IsCancelledEventHandler(Backup_IsCancelled);

            ErrorCode error = ErrorCode.ERROR_SUCCESS;
            pathToNewBackupSet = null;
            backuper.Backup(pathToBackupSet, BackupType.DIFFERENTIAL, ref pathToNewBackupSet, ref error);
            ResultCode result = Converter.Convert(error);
            // A run the engine ended with an error is failed, unless it was cancelled.
            if (result != ResultCode.Success && backupStatus != LocalBackupStatus.BackupCanceled)
                backupStatus = LocalBackupStatus.BackupFailed;
            return result;
        }
    }
}
