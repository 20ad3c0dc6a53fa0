using System;
using System.Runtime.InteropServices;

using ClientApi.LocalBackup;
using ClientApi.LocalBackup.TOs;
using ClientApi.LocalBackup.BOs;
using ClientApi.LocalBackup.HelperFunctionality;

namespace ClientApi.LocalBackup.TOs
{
	/// <summary>
	/// Current backup and copy status.
	/// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("37EDE40F-F119-41a9-95A7-C799F9414E58")]
    public sealed class LocalBackupStatusProperty: ILocalBackupStatusProperty
	{
		/// <summary>
		/// Plain data holder; every field starts at its default (0, null or the first enum value)
		/// until the producer fills it.
		/// </summary>
		LocalBackupStatus		status;
		string					createdBackupFileName;
		string					currentBackupItemName;
		
		ulong					currentBackupItemNumber;
		ulong					totalBackupItems;
		ulong					processedItemNumber;

		/// <summary>
		/// Number of files from file-structure that were processed.
		/// </summary>
		public ulong ProcessedItemNumber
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
		/// How many items there're in the file-structure.
		/// </summary>
        /// <remarks>
        /// Unknown before analyzing: 0xFFFFFFFF is returned.
        /// </remarks>
		public ulong TotalBackupItems
		{
			get
			{
				return totalBackupItems;
			}
			set
			{
				totalBackupItems = value;
			}
		}


		/// <summary>
		/// Number of current or last precessed file in the file-structure.
		/// </summary>
        /// <remarks>
        /// Unknown before analyzing: 0xFFFFFFFF is returned.
        /// </remarks>
		public ulong CurrentBackupItemNumber
		{
			get
			{
				return currentBackupItemNumber;
			}
			set
			{
				currentBackupItemNumber = value;
			}
		}
        
        /// <summary>
		/// Name of current or last precessed file in the file-structure.
		/// </summary>
		public string CurrentBackupItemName
		{
			get
			{
				return currentBackupItemName;
			}
			set
			{
				currentBackupItemName = value;
			}
		}

		/// <summary>
		/// Name of created backup.
		/// </summary>
		public string CreatedBackupFileName
		{
			get
			{
				return createdBackupFileName;
			}
			set
			{
				createdBackupFileName = value;
			}
		}

		/// <summary>
		/// Current local backup status.
		/// </summary>
		public LocalBackupStatus Status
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
		public LocalBackupStatusProperty()
		{}
	}
}
