using System;
using LocalBackupAPILib;

namespace ClientApi.LocalBackup.HelperFunctionality
{
    /// <summary>
    /// Represents an event argument, which is passed to <see cref="BackupResultEventHandler"/>.
    /// </summary>
    public sealed class BackupResultEventArgs
    {
        private String backupPath;
        private ResultCode backupResult;
        /// <summary>
        /// Read-only, unlike the other two values, so handlers can rewrite the path and result but
        /// not which backup set the event is about.
        /// </summary>
        private readonly String backupSetFullName;

        private BackupResultEventArgs(){}
        internal BackupResultEventArgs(String backupSetFullName, String backupPath, ResultCode backupResult)
        {
            this.backupSetFullName = backupSetFullName;
            // Null when the backup produced no new file.
            this.backupPath = backupPath;
            this.backupResult = backupResult;
        }

        /// <summary>
        /// A path to a result backup file.
        /// </summary>
        public String BackupPath
        {
            get { return backupPath; }
            set { backupPath = value; }
        }

        /// <summary>
        /// A <see cref="ResultCode"/> value, which descibes the result of the backup operation.
        /// </summary>
        public ResultCode BackupResult
        {
            get { return backupResult; }
            set { backupResult = value; }
        }

        /// <summary>
        /// A path to a selected backup set file.
        /// </summary>
        public String BackupSetFullName { get { return backupSetFullName; } }
    }
}
