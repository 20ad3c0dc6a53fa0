using System;

namespace ClientApi.LocalBackup.HelperFunctionality
{
    /// <summary>
    /// Represents information about recovery progress.
    /// </summary>
    public sealed class RecoveryProgressEventArgs : EventArgs
    {
        private uint currentItemNumber;
        private uint totalItems;
        private bool isProgressStarted;
        private string currentItemName;

        /// <summary>
        /// Hidden so that instances are created only through the internal constructor.
        /// </summary>
        private RecoveryProgressEventArgs() { }

        /// <summary>
        /// Represents information about recovery progress.
        /// </summary>
        /// <param name="currentItemNumber">Current recovered item number.</param>
        /// <param name="totalItems">Total recovered items.</param>
        /// <param name="isProgressStarted">True if all items attribute have been checked;</param>
        /// <param name="currentItemName">Current recovered item name.</param>
        internal RecoveryProgressEventArgs(uint currentItemNumber, uint totalItems, bool isProgressStarted, string currentItemName)
        {
            this.currentItemNumber = currentItemNumber;
            this.totalItems = totalItems;
            // True once the engine has sent its initial progress signal, meaning totalItems is
            // meaningful from then on.
            this.isProgressStarted = isProgressStarted;
            this.currentItemName = currentItemName;
        }

        /// <summary>
        /// Gets or sets current recovered item number.
        /// </summary>
        public uint CurrentItemNumber
        {
            get { return currentItemNumber; }
            set { currentItemNumber = value; }
        }
        
        /// <summary>
        /// Gets or sets total recovered items.
        /// </summary>
        public uint TotalItems
        {
            get { return totalItems; }
            set { totalItems = value; }
        }

        /// <summary>
        /// Gets or sets true if all items attribute have been checked.
        /// </summary>
        public bool IsProgressStarted
        {
            get { return isProgressStarted; }
            set { isProgressStarted = value; }
        }

        /// <summary>
        /// Gets or sets current recovered item name.
        /// </summary>
        public string CurrentItemName
        {
            get { return currentItemName; }
            set { currentItemName = value; }
        }
    }
}
