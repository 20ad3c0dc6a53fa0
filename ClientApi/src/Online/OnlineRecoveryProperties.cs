using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace ClientApi.Online
{
	/// <summary>
	/// Properties to consider when performing an online recovery.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[GuidAttribute("D5A06E0E-F5D5-46f3-8E2D-2971474289FC")]
	public class OnlineRecoveryProperties: IOnlineRecoveryProperties
	{
        /// <summary>
        /// Defaults to an empty string, meaning no condition, instead of null.
        /// </summary>
        string condition="";
        /// <summary>
        /// Use to specify condition for searching files to recover. Accepted values are "=", ">", "&lt;", "&lt;=", ">=", "like"
        /// </summary>
        public string Condition
        {
            get 
            {
                return condition;
            }
            set 
            {
                condition = value;
            }
        }

        /// <summary>
        /// In KB, so 10 MB is 10240; 0 is the default when not set.
        /// </summary>
        int sizeKB;
        /// <summary>
        /// Maximum size of files to recover. For example you can recover only files smaller than 10MB and any date range.
        /// </summary>
        public int SizeKB
        {
            get 
            {
                return sizeKB;
            }
            set 
            {
                sizeKB = value;
            }
        }

        /// <summary>
        /// Default ".*" selects all file types; "*." selects files without an extension.
        /// </summary>
        string extension=".*";
        /// <summary>
        /// Extension of files to recover. Default is .*, meaning all files types. "Exe", "exe", ".Exe", ".exe", "*.exe" are all valid. To search for files without an extension you can use "*.".
        /// </summary>
        public string Extension
        {
            get 
            {
                return extension;
            }
            set 
            {
                extension = value;
            }
        }

        /// <summary>
        /// Uses % as the wildcard; an extension inside the template overrides Extension.
        /// </summary>
        string fileNameTemplate="";
        /// <summary>
        /// file name template to use when searching for files to recover. For example if you want to recover only files which name starts with "Backup" you would use "Backup%", if you want to find files ending in "Dialog" you would use "%Dialog" and if you want to find all files with the letters "Log" you would use "%Log%". If you don't specify anything, all file names will match. If you specify file extension in FileNameTemplate, it will override any value you specified for Extension property. For example, if you want to recover only files ending in "Dialog.cpp" you can use either { FileNameTemplate = "%Dialog.cpp" } or { FileNameTemplate = "%Dialog", Extension = "cpp" }
        /// </summary>
        public string FileNameTemplate
        {
            get 
            {
                return fileNameTemplate;
            }
            set 
            {
                fileNameTemplate = value;
            }
        }

        /// <summary>
        /// Left at DateTime's default when not set, which the summary describes as falling back to
        /// the current date.
        /// </summary>
        DateTime backupDate;
        /// <summary>
        /// date of a backup from which you want to recover a file version. If not specified, current date will be used.
        /// </summary>
        public DateTime BackupDate
        {
            get 
            {
                return backupDate;
            }
            set 
            {
                backupDate = value;
            }
        }
	}
}
