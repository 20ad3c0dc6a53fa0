using System;

namespace ClientApi.LocalBackup.HelperFunctionality
{
	/// <summary>
	/// Represents information about progress.
	/// </summary>
	internal sealed class Progress
	{
		private uint currentItemNumber;
		private uint totalItemsCount;
		/// <summary>
		/// Mirrors whether the recovery status has reached ProgressStarted.
		/// </summary>
		private bool progressStarted;
		private string currentItemName;

		#region Properties

		/// <summary>
		/// Gets or sets current item number.
		/// </summary>
		public uint CurrentItemNumber
		{
			get { return currentItemNumber; }
			set { currentItemNumber = value; }
		}
	
		/// <summary>
		/// Gets or sets total items count. 0 if progress hasn't started yet.
		/// </summary>
		public uint TotalItemsCount
		{
			get { return totalItemsCount; }
			set { totalItemsCount = value; }
		}

		/// <summary>
		/// Gets or sets true if all items attribute have been checked.
		/// </summary>
		public bool ProgressStarted
		{
			get { return progressStarted; }
			set { progressStarted = value; }
		}

		/// <summary>
		/// Gets or sets current processing item name.
		/// </summary>
		public string CurrentItemName
		{
			get { return currentItemName; }
			set { currentItemName = value; }
		}
		#endregion
	}
}
