using System;
using System.Runtime.InteropServices;

using ClientApi.LocalBackup;
using ClientApi.LocalBackup.TOs;
using ClientApi.LocalBackup.BOs;
using ClientApi.LocalBackup.HelperFunctionality;

namespace ClientApi.LocalBackup.TOs
{
	/// <summary>
	/// Current recovery and copy status.
	/// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("31C57728-E582-4fd0-8907-51865AF36E52")]
    public sealed class LocalRecoveryStatusProperty : ILocalRecoveryStatusProperty
	{
		/// <summary>
		/// Filled by LocalRecoveryApi; item name and counts are set only while a recovery is
		/// started or in progress.
		/// </summary>
		LocalRecoveryStatus	status;

		string				currentRecoveryItemName;
		
		ulong				currentRecoveryItemNumber;
		ulong				totalRecoveryItems;
		/// <summary>
		/// Never set by LocalRecoveryApi, so it stays 0 in statuses it returns.
		/// </summary>
		ulong				processedItemNumber;

		/// <summary>
		/// Number of processed files.
		/// </summary>
		public ulong		ProcessedItemNumber
		{
			get
            {
				return processedItemNumber;
			}
			set
			{
				processedItemNumber = value;
			}
		}

		/// <summary>
		/// Total recovered items number.
		/// </summary>
		public ulong		TotalRecoveryItems
		{
			get
			{
				return totalRecoveryItems;
			}
			set
			{
				totalRecoveryItems = value;
			}
		}

		/// <summary>
		/// Current recovered item number.
		/// </summary>
		public ulong		CurrentRecoveryItemNumber
		{
			get
			{
				return currentRecoveryItemNumber;
			}
			set
			{
				currentRecoveryItemNumber = value;
			}
		}

		/// <summary>
		/// Current recovered item name.
		/// </summary>
		public string		CurrentRecoveryItemName
		{
            get
            {
                return currentRecoveryItemName;
            }
            set
            {
                currentRecoveryItemName = value;
			}
		}

		/// <summary>
		/// Current status name.
		/// </summary>
		public LocalRecoveryStatus		Status
		{
			get
			{
				return status;
			}
			set
			{
				status = value;
			}
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public LocalRecoveryStatusProperty()
		{}
	} // class LocalRecoveryStatusProperty
}
