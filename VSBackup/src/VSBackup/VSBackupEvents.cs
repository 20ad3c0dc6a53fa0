/*
 * Defines the callback contract for copy operations: VSBackup names IVSBackupEvents as its COM
 * source interface and exposes delegate events with the same names and signatures, so COM clients
 * receive each raise as a dispatch call. The two enums carry the outcome or error kind in those
 * callbacks.
 */
using System.Runtime.InteropServices;

namespace VSBackup
{
	#region Public enums
	
	[GuidAttribute("EC6D2F17-893C-4f97-ADDD-A9B6D013BC2F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IVSBackupEvents
	{
		void OnCopyStart	  (string sourceName, string destinationName);
		void OnCopyProgress   (string sourceName, string destinationName, int copiedKB, int fileSizeKB);
		void OnCopyComplete   (string sourceName, string destinationName, CopyResult result);
		void OnCopyError      (string sourceName, string destinationName, CopyError errorCode, string message);
	}

	/// <summary>
	/// Implicit values: Cancelled 0, Success 1, SuccessVscs 2; clients see these numbers, so
	/// reordering changes their meaning.
	/// </summary>
	public enum CopyResult
	{	
		Cancelled,
		Success,
		SuccessVscs
	}

	public enum CopyError
	{
		General,
		IncorrectUsage
	}
	#endregion
	
	#region Public events
	
	public delegate void CopyStartEventHandler		(string sourceName, string destinationName);
	public delegate void CopyProgressEventHandler	(string sourceName, string destinationName, int transferredKB, int fileSizeKB);
	public delegate void CopyCompleteEventHandler	(string sourceName, string destinationName, CopyResult result);
	public delegate void CopyErrorEventHandler		(string sourceName, string destinationeName, CopyError errorCode, string message);
	public delegate void SnapshotCreateProgressEventHandler(string volume, int copied);
	
	#endregion
}
