/*
 * Dispatch-based COM event interface whose callbacks mirror IRecoveryApi's outputs: file-list
 * arrays or an error, per-file and total recovery progress, and per-key recovery errors.
 */
using System.Runtime.InteropServices;

namespace RenroZo
{
	#region Interface

	[Guid("13740B54-3C22-4cde-9AB2-B0BFAD0F98F2")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IRecoveryApiEvents
	{
		void GetFileListComplete(string[] keys, string[] files, int[] sizes, string[] versions, string[] systemNames, string[] backupDates);
		void GetFileListError(string errorMessage);
		
		void RecoverFilesProgress(string key, double fileProgress, double totalProgress);
		void RecoverFilesComplete(string[] key, string[] errorMessage);

	}
	#endregion
}
