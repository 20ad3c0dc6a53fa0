using System;
using System.Runtime.InteropServices;
using ClientApi.LocalBackup.BOs;

namespace ClientApi.LocalBackup.TOs
{
	/// <summary>
	/// This interface defines all the methods and properties of LocalRecoveryStatusProperty.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("C7566842-A543-4da6-8A5C-8B2BBCADCC19")]
	public interface ILocalRecoveryStatusProperty
	{
        /// <summary>
        /// Number of items that has been processed.
        /// </summary>
        ulong ProcessedItemNumber
        { get; set; }

        /// <summary>
        /// Total recovery items.
        /// </summary>
        ulong TotalRecoveryItems
        { get; set; }

        /// <summary>
        /// Current recovery item number.
        /// </summary>
        ulong CurrentRecoveryItemNumber
        { get; set; }

        /// <summary>
        /// Current recovery item name.
        /// </summary>
        string CurrentRecoveryItemName
        { get; set; }

        /// <summary>
        /// Recovery status property.
        /// </summary>
        LocalRecoveryStatus Status
        { get; set; }
	}
}
