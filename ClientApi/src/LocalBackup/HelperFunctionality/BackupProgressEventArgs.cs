using System;
using LocalBackupAPILib;

namespace ClientApi.LocalBackup.HelperFunctionality
{
	/// <summary>
    /// Represents an event argument, which is passed to <see cref="BackupProgressEventHandler"/>.
	/// </summary>
	public sealed class BackupProgressEventArgs : EventArgs
	{
		/// <summary>
		/// The values are copied from the component's progress callback when the event is raised.
		/// </summary>
		private uint currentItemNumber;
		private uint totalItems;
		private bool isProgressStarted;
		private string currentItemName;

        private BackupProgressEventArgs(){}
        /// <summary>
        /// Internal, so only the backup code can create these; handlers can still overwrite the
        /// values through the public setters.
        /// </summary>
        internal BackupProgressEventArgs(uint currentItemNumber,
			uint totalItems,
			bool isProgressStarted,
			string currentItemName)
		{
			this.currentItemNumber = currentItemNumber;
			this.totalItems = totalItems;
			this.isProgressStarted = isProgressStarted;
			this.currentItemName = currentItemName;
		}
		
		/// <summary>
		/// Number of the current item in item's list.
		/// </summary>
		public uint CurrentItemNumber
		{
			get { return currentItemNumber; }
			set { currentItemNumber = value; }
		}
		
		/// <summary>
		/// A total number of items, which will be archived.
		/// </summary>
		public uint TotalItems
		{
			get { return totalItems; }
			set { totalItems = value; }
		}
		
		/// <summary>
		/// Flag to determine, whether some items are not processed yet.
		/// </summary>
		public bool IsProgressStarted
		{
			// True only after the component has signalled that progress started; earlier events
			// for the same run carry false.
			get { return isProgressStarted; }
			set { isProgressStarted = value; }
		}
		
		/// <summary>
		/// A name of the current item.
		/// </summary>
		public string CurrentItemName
		{
			get { return currentItemName; }
			set { currentItemName = value; }
		}
	}
}
