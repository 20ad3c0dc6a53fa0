using System;

namespace ClientApi.LocalBackup.HelperFunctionality
{
    /// <summary>
    /// Represents information about failed recovery.
    /// </summary>
    public sealed class FailedRecoveryProgressEventArgs : EventArgs
    {
        private string message;
        private string failedItem;

        /// <summary>
        /// Hidden so that instances are created only through the internal constructor.
        /// </summary>
        private FailedRecoveryProgressEventArgs() { }

        /// <summary>
        /// Represents information about failed recovery.
        /// </summary>
        /// <param name="message">Operation result message.</param>
        /// <param name="failedItem">Failed file or folder path.</param>
        internal FailedRecoveryProgressEventArgs(string message, string failedItem)
        {
            // Stored as given. An empty message is possible when no failure handler text is
            // produced.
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
