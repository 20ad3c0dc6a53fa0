using System;
using System.Runtime.InteropServices;

using ClientApi.LocalBackup.BOs;

namespace ClientApi.LocalBackup.TOs
{
	/// <summary>
	/// This interface defines all the methods and properties of LocalRecoveryProperty.
	/// </summary>
	[Guid("B56D622E-F663-44e6-B4AC-AA6DEDBCC7A1")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ILocalRecoveryProperty
	{		
		/// <summary>
		/// Recovery path.
		/// </summary>
		string RecoveryPath
		{ get; set; }

        /// <summary>
        /// Set current DateTime.
        /// </summary>
        bool SetCurrentDateTime
        { get; set; }
		
		/// <summary>
		/// Overwrite mode.
		/// </summary>
		LocalOverwriteMode OverwriteMode
		{ get; set; }

		/// <summary>
		/// Set file system privileges.
		/// </summary>
		bool SetFileSystemPrivileges
		{ get; set; }

        /// <summary>
        /// Password used for recovery.
        /// </summary>
        string Password
        { get; set; }
 	}
}
