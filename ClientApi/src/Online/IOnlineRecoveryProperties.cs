using System;
using System.Runtime.InteropServices;

namespace ClientApi.Online
{
	/// <summary>
	/// This interface defines all the properties of OnlineRecoveryProperties.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("5E7139D1-8590-4ec6-A95D-7E1045CD56CC")]
	public interface IOnlineRecoveryProperties
	{
		/// <summary>
		/// Filter condition.
		/// </summary>
		string Condition
		{ get; set; }

		/// <summary>
		/// Size in kilobytes.
		/// </summary>
		int SizeKB
		{ get; set; }

		/// <summary>
		/// File extension.
		/// </summary>
		string Extension
		{ get; set; }

		/// <summary>
		/// File name template.
		/// </summary>
		string FileNameTemplate
		{ get; set; }

		/// <summary>
		/// Backup date.
		/// </summary>
		DateTime BackupDate
		{ get; set; }
	}
}
