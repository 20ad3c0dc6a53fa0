using System;
using System.Runtime.InteropServices;

using ClientApi.LocalBackup;
using ClientApi.LocalBackup.TOs;
using ClientApi.LocalBackup.BOs;
using ClientApi.LocalBackup.HelperFunctionality;

namespace ClientApi.LocalBackup.TOs
{
	/// <summary>
	/// Set of properties for using while recovery.
	/// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("84E11299-BD6B-4b53-87EE-5B0037326CF1")]
	public sealed class LocalRecoveryProperty : ILocalRecoveryProperty
	{
		/// <summary>
		/// Copied field by field into the recovery helper by RunExtendedRecovery; fields not set
		/// keep their defaults.
		/// </summary>
		string				recoveryPath;
		bool				setCurrentDateTime;
		LocalOverwriteMode	overwriteMode;
		bool				setFileSystemPrivileges;

		string				password;

		/// <summary>
		/// Path where all will be recovered.
		/// </summary>
		/// <remarks>
		/// Storing structure not recoveried.
		/// </remarks>
		public string		RecoveryPath
		{
			get
			{
				return recoveryPath;
			}
			set
			{
				recoveryPath = value;
			}
		}

		/// <summary>
		/// Indicates, that current date and time needed to be set
		/// while saving recoverd file.
		/// </summary>
		public bool			SetCurrentDateTime
		{
			get
			{
				return setCurrentDateTime;
			}
			set
			{
				setCurrentDateTime = value;
			}
		}

		/// <summary>
		/// Overwrite mode while reovering.
		/// </summary>
		public LocalOverwriteMode OverwriteMode
		{
			get
			{
				return overwriteMode;
			}
			set
			{
				overwriteMode = value;
			}
		}

		/// <summary>
		/// Indicates, that only current system-user file-system privileges
		/// need to be set.
		/// </summary>
		/// <remarks>
		/// Default value is FALSE.
		/// </remarks>
		public bool			SetFileSystemPrivileges
		{
			get
			{
				return setFileSystemPrivileges;
			}
			set
			{
				setFileSystemPrivileges = value;
			}
		}

		/// <summary>
		/// Backup set file's password.
		/// </summary>
		/// <remarks>
		/// Password may be null, if backup set was created without password
		/// using.
		/// </remarks>
		public string		Password
		{
			get
			{
				return password;
			}
			set
			{
				password = value;
			}
		}

		/// <summary>
		/// Default constructor. Create <see cref="LocalRecoveryProperty"/>
		/// object.
		/// </summary>
		public LocalRecoveryProperty()
		{}
	} // class LocalRecoveryProperty
} // namespace ClientApi.LocalBackup.TOs
