using System;
using System.Runtime.InteropServices;

namespace ClientApi.Online
{
	/// <summary>
	/// This interface defines all the properties of FileVersion.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("86F02077-35F0-45c8-92D8-143382ABED47")]
	public interface IFileVersion
	{
		/// <summary>
		/// File version identifier.
		/// </summary>
		int FileVersionID
		{ get; set; }

		/// <summary>
		/// Version date.
		/// </summary>
		DateTime VersionDate
		{ get; set; }

		/// <summary>
		/// File size.
		/// </summary>
		long Size
		{ get; set; }
	}
}
