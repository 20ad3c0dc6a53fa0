/*
 * COM interface for showing an expired-account dialog and refreshing a user's server data, either
 * blocking or started, plus the int-result callback delegate.
 */
using System.Runtime.InteropServices;

namespace RenroZo
{
	public delegate void RefreshDataFromServerFinishEventHandler(int result);

	#region Interface

	[Guid("35284934-E9B8-4b55-9425-0324667C3F33")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IUploadAgentApi
	{
		void ShowExpiredAccountDialog(string userName);
		int RefreshDataFromServer(string userName);
		void StartRefreshDataFromServer(string userName);
	}

	#endregion
}
