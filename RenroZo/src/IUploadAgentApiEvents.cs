/*
 * Dispatch event interface through which UploadAgentApi reports a refresh's int result to COM
 * clients.
 */
using System.Runtime.InteropServices;

namespace RenroZo
{
	#region Interface
	[Guid("6A0BE8DA-19FA-46ac-8F3E-3B6E90118BDB")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IUploadAgentApiEvents
	{
		void OnRefreshDataFromServerFinish(int result);
	}
	#endregion
}
