using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace ClientApi.Online
{
	/// <summary>
	/// Describes a file version to recover and where to save it.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[GuidAttribute("F7C61347-E961-4177-8426-5E28360F6869")]
	public class RecoveryFileInfo: IRecoveryFileInfo
	{
        /// <summary>
        /// Describes one restore target: which stored version to restore and where to write it.
        /// </summary>
        int fileVersionID;
        /// <summary>
        /// ID for the file version to recover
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
        /// Names the machine that receives the recovered file.
        /// </summary>
        string systemName;
        /// <summary>
        /// System name for the machine where you are recovering the file
        /// </summary>
        public string SystemName
        {
            get 
            {
                return systemName;
            }
            set 
            {
                systemName = value;
            }
        }

        /// <summary>
        /// Must include the file name, not only the folder.
        /// </summary>
        string filePath;
        /// <summary>
        /// Path including the file name where to save the recovered file
        /// </summary>
        public string FilePath
        { 
            get 
            {
                return filePath;
            }
            set 
            {
                filePath = value;
            }
        }
	}
}
