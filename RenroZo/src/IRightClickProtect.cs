/*
 * Interface, hidden from COM, for a menu caption, protecting chosen paths and listing protected
 * files.
 */
using System.Runtime.InteropServices;

namespace RenroZo
{
	[ComVisible(false)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IRightClickProtect
	{
		string get_ProtectMenuName();

		void Protect(string[] pathList);

		string GetProtectedFilesList();
	}
}
