using System;
using System.Runtime.InteropServices;

namespace VSBackup
{
	/// <summary>
	/// Interface which will be exposed to out side users (should be inherrited 
	/// by VSBackup class
	/// </summary>
	[Guid("5B557510-C077-4715-983E-D5912C046045")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IVSBackup
	{
		void CopyFile             (string sourceName, string destinationName);
		void CopyFiles            (string[] sourceNames, string[] destinationNames);
		void CancelCopy			  ();
		void PauseCopy			  ();
		void ResumeCopy			  ();
		
		bool IsFileLocked         (string fileName);
		bool IsFileLocal		  (string fileName);
		void CopyFileSynch(string sourceName, string destinationName, bool overrideExist);

        bool CreateSnapshot       (string volume, out string snapshotDevice);
		bool DeleteSnapshot       (string volume, out string snapshotDevice);
	}
}
