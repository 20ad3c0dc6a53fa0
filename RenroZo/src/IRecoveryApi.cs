/*
 * COM interface derived from IUnknown for signing in, listing, recovering and deleting backed-up
 * files, and signing out. Listing and recovery each have a blocking form plus Start and Cancel
 * forms. IRecoveryApiEvents carries the same result arrays.
 */
using System.Runtime.InteropServices;

namespace RenroZo
{
	#region Interface

	[Guid("09406581-01E4-4545-A49B-90B56FC418BC")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IRecoveryApi
	{
		bool Login(string login, string password, out string errorMessage);

		bool GetFileList(out string[] keys, out string[] files, out int[] sizes, out string[] versions, out string[] systemNames, out string[] backupDates, out string errorMessage);
		void StartGetFileList();
		void CancelGetFileList();

		void RecoverFiles(string[] keys, string[] localPaths, out string[] errorKeys, out string[] errorMessages);
		void StartRecoverFiles(string[] keys, string[] localPaths);
		void CancelRecoverFiles();

		bool DeleteFiles(string[] keys, out string errorMessage);

		bool Logout(out string errorMessage);
	}

	#endregion
}
