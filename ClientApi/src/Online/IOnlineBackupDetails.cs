using System;
using System.Runtime.InteropServices;

namespace ClientApi.Online
{
	/// <summary>
	/// This interface defines all the properties of OnlineBackupDetails.
	/// </summary>
	[Guid("64A7C3D4-0608-4515-B33D-3C33F0C14468")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IOnlineBackupDetails
	{
		/// <summary>
		/// Number of processed files.
		/// </summary>
		int FilesProcessed
		{ get; set; }

		/// <summary>
		/// Total number of files.
		/// </summary>
		int FilesTotal
		{ get; set; }

		/// <summary>
		/// Number of files in backup.
		/// </summary>
		int FilesInBackup
		{ get; set; }

		/// <summary>
		/// Number of confirmed files.
		/// </summary>
		int FilesConfirmed
		{ get; set; }

		/// <summary>
		/// Currently processed file.
		/// </summary>
		string CurrentFileProcessed
		{ get; set; }

		/// <summary>
		/// Current processing step.
		/// </summary>
		string ProcessingStep
		{ get; set; }

		/// <summary>
		/// Currently transferred package.
		/// </summary>
		string CurrentPackageTransferred
		{ get; set; }

		/// <summary>
		/// Size of current package.
		/// </summary>
		long SizeOfCurrentPackage
		{ get; set; }

		/// <summary>
		/// Kilobytes of current package transferred.
		/// </summary>
		long KBytesOfCurrentPackageTrasferred
		{ get; set; }
	}
}
