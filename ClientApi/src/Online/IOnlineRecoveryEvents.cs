using System;
using System.Runtime.InteropServices;

namespace ClientApi.Online
{
	/// <summary>
	/// This interface defines the events of Online Recovery API.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("617980DF-6208-4892-8AFE-3C7FEA3509FA")]
	public interface IOnlineRecoveryEvents
	{
		/// <summary>
		/// Recovery error occured.
		/// </summary>
		[DispId(1)]
		void RecoveryError(RecoveryErrorType errorType, string errorMessage);

		/// <summary>
		/// Recovery of an item started.
		/// </summary>
		[DispId(2)]
		void RecoveryItemStart(string key, string fileName, int version, long size, string designationFolder, int itemProcessed, int itemTotal);

		/// <summary>
		/// Recovery of an item succeeded.
		/// </summary>
		[DispId(3)]
		void RecoveryItemSuccess(string key, string fileName, int version, long size, string designationFolder, int itemProcessed, int itemTotal);

		/// <summary>
		/// Recovery progress.
		/// </summary>
		[DispId(4)]
		void RecoveryProgress(RecoveryProgressStep step, RecoveryItemType itemType, long byteProcessed, long byteTotal, int stepProcessed, int stepTotal);

		/// <summary>
		/// Recovery finished.
		/// </summary>
		[DispId(5)]
		void Finish(RecoverResult result);
	}
}
