using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace ClientApi.Online
{
	/// <summary>
	/// Represents the structure of the version
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[GuidAttribute("E58999F5-E2E5-411f-BA7C-3F33AABBBCC3")]
	public class FileVersion: IFileVersion
	{
        /// <summary>
        /// Plain data holder for one stored version of a file.
        /// </summary>
        int fileVersionID;
        /// <summary>
        /// ID of the a file version
        /// </summary>
        public int FileVersionID
        {
            get
            {
                return fileVersionID;
            }
            set
            {
                fileVersionID = value;
            }
        }

		/// <summary>
		/// Identifies this version for a later restore through RecoveryFileInfo.FileVersionID.
		/// </summary>
		DateTime versionDate;
		/// <summary>
		/// Date of a version
		/// </summary>
		public DateTime VersionDate
		{
			get
			{
				return versionDate;
			}
			set
			{
				versionDate = value;
			}
		}

		long size;
		/// <summary>
		/// Size of a version
		/// </summary>
		public long Size
		{
			get
			{
				return size;
			}
			set
			{
				size = value;
			}
		}
	}
}
