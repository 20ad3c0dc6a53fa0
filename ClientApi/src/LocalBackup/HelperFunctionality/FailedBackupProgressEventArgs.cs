using System;

namespace ClientApi.LocalBackup.HelperFunctionality
{
    /// <summary>
    /// Represents information about failed backup.
    /// </summary>
    public sealed class FailedBackupProgressEventArgs : EventArgs
    {
        private string message;
        private string failedItem;

        /// <summary>
        /// Hidden so that instances are created only through the internal constructor.
        /// </summary>
        private FailedBackupProgressEventArgs() { }

        /// <summary>
        /// Represents information about failed backup.
        /// </summary>
        /// <param name="message">Operation result message.</param>
        /// <param name="failedItem">Failed file or folder path.</param>
        internal FailedBackupProgressEventArgs(string message, string failedItem)
        {
            // Stored as given. A null message or path is not replaced.
            this.message = message;
            this.failedItem = failedItem;
        }

        /// <summary>
        /// Gets or sets operation failture message.
        /// </summary>
        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        /// <summary>
        /// Gets or sets failed item path.
        /// </summary>
        public string FailedItem
        {
            get { return failedItem; }
            set { failedItem = value; }
        }
    }
}
