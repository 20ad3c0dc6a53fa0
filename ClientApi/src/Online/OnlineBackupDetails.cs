using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace ClientApi.Online
{
	/// <summary>
	/// Progress details of an online backup.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[GuidAttribute("F63BD0D1-1C54-492f-B0BF-336D54A3EFB1")]
	public class OnlineBackupDetails : IOnlineBackupDetails
	{
        /// <summary>
        /// Plain progress snapshot; counts are int, sizes are long in KB, and nothing here keeps
        /// processed at or below total.
        /// </summary>
        int filesProcessed;
        /// <summary>
        /// Number of files processed
        /// </summary>
        public int FilesProcessed
        {
            get 
            {
                return filesProcessed;
            }
            set 
            {
                filesProcessed = value;
            }
        }

        /// <summary>
        /// Processed divided by total gives the progress fraction; callers must guard against a
        /// total of 0.
        /// </summary>
        int filesTotal;
        /// <summary>
        /// Total number of files to process for this operation
        /// </summary>
        public int FilesTotal
        {
            get 
            {
                return filesTotal;
            }
            set 
            {
                filesTotal = value;
            }
        }

        int filesInBackup;
        /// <summary>
        /// Number of files successfully backup up
        /// </summary>
        public int FilesInBackup
        {
            get
            {
                return filesInBackup;
            }
            set
            {
                filesInBackup = value;
            }
        }

        int filesConfirmed;
        /// <summary>
        /// Number of files confirmed on server
        /// </summary>
        public int FilesConfirmed
        {
            get
            {
                return filesConfirmed;
            }
            set
            {
                filesConfirmed = value;
            }
        }

        string currentFileProcessed;
        /// <summary>
        /// Name of the most recent file processed
        /// </summary>
        public string CurrentFileProcessed
        {
            get 
            {
                return currentFileProcessed;
            }
            set 
            {
                currentFileProcessed = value;
            }
        }

        string processingStep;
        /// <summary>
        /// Status string indicating the current operation
        /// </summary>
        public string ProcessingStep
        {
            get 
            {
                return processingStep;
            }
            set 
            {
                processingStep = value;
            }
        }

        string currentPackageTransferred;
        /// <summary>
        /// Name of the package currently being transferred
        /// </summary>
        public string CurrentPackageTransferred
        {
            get 
            {
                return currentPackageTransferred;
            }
            set 
            {
                currentPackageTransferred = value;
            }
        }

        /// <summary>
        /// Both package values are in KB; transferred over size gives the share of the current
        /// package, for example 256 of 1024 KB is 25 percent.
        /// </summary>
        long sizeOfCurrentPackage;
        /// <summary>
        /// Size of the package currently being transferred, in KB
        /// </summary>
        public long SizeOfCurrentPackage
        {
            get 
            {
                return sizeOfCurrentPackage;
            }
            set 
            {
                sizeOfCurrentPackage = value;
            }
        }

        long kBytesOfCurrentPackageTrasferred;
        /// <summary>
        /// Number of KB of the current package already transfered
        /// </summary>
        public long KBytesOfCurrentPackageTrasferred
        {
            get 
            {
                return kBytesOfCurrentPackageTrasferred;
            }
            set 
            {
                kBytesOfCurrentPackageTrasferred = value;
            }
        }
		
	}
}
