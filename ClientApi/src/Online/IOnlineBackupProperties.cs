using System;
using System.Runtime.InteropServices;

namespace ClientApi.Online
{
	/// <summary>
	/// This interface defines all the properties of OnlineBackupProperties.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("90B805F3-EC58-48a1-B4C2-9ACF34F89E37")]
	public interface IOnlineBackupProperties
	{
		/// <summary>
		/// Connection speed.
		/// </summary>
		ConnectionSpeed ConnectionSpeed
		{ get; set; }

		/// <summary>
		/// Email address for reports.
		/// </summary>
		string ReportsEmailAddress
		{ get; set; }

		/// <summary>
		/// Specifies whether to send email report.
		/// </summary>
		bool SendEmailReport
		{ get; set; }

		/// <summary>
		/// File type filter state.
		/// </summary>
		FileTypeFilterState FileTypeFilterState
		{ get; set; }

		/// <summary>
		/// File type filter extensions.
		/// </summary>
		string FileTypeFilterExtensions
		{ get; set; }
	}
}
