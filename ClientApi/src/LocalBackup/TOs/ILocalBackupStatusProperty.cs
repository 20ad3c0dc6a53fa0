using System;
using System.Runtime.InteropServices;
using ClientApi.LocalBackup.BOs;

namespace ClientApi.LocalBackup.TOs
{
	/// <summary>
	/// This interface defines all the methods and properties of LocalBackupStatusProperty.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("EF5F036F-E7FC-424e-8977-AF905E551B60")]
	public interface ILocalBackupStatusProperty
	{
		/// <summary>
		/// Number of items that has been processed.
		/// </summary>
		ulong ProcessedItemNumber
		{ get; set; }
        
		/// <summary>
		/// Total backup items.
		/// </summary>
		ulong TotalBackupItems
		{ get; set; }

		/// <summary>
		/// Current backup item number.
		/// </summary>
		ulong CurrentBackupItemNumber
		{ get; set; }

		/// <summary>
		/// Current backup item name.
		/// </summary>
		string CurrentBackupItemName
		{ get; set; }

		/// <summary>
		/// Created backup file name.
		/// </summary>
		string CreatedBackupFileName
		{ get; set; }

		/// <summary>
		/// Backup status property.
		/// </summary>
		LocalBackupStatus Status
		{ get; set; }
	}
}
