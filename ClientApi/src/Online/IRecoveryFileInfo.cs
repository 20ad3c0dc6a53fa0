/*
 * Declares an IUnknown-based COM interface that describes one recoverable file by version ID,
 * system name and path.
 */
using System.Runtime.InteropServices;

namespace ClientApi.Online
{
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[GuidAttribute("3F0339CD-0B02-44c9-AD90-30B7C8E386ED")]
	public interface IRecoveryFileInfo
	{
		int FileVersionID { get; set; }
		string SystemName { get; set; }
		string FilePath { get; set; }
	}
}
