using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;
using ClientApi.Online;

namespace ClientApi.OnlineBackup
{
	/// <summary>
	/// Managed interface for UploadAgent API
	/// </summary>
	[GuidAttribute("00A09CA4-4C27-433b-9F9D-6956FB36D686")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IUAApi
	{
		/// <summary>
		/// Sends Close command to running SOSUA instance
		/// </summary>
		[Description("Sends Close command to running SOSUA instance")]
		[Category("Appearance")]
		ResultCode CloseSOSUA();
		/// <summary>
		/// Sends Pause/Resume command to running SOSUA instance
		/// </summary>
		[Description("Sends Pause/Resume command to running SOSUA instance")]
		[Category("Appearance")]
		ResultCode PauseResumeSOSUA();

		/// <summary>
		/// Sends Cancel command to running SOSUA instance
		/// </summary>
		[Description("Sends Cancel command to running SOSUA instance")]
		[Category("Appearance")]
		ResultCode CancelSOSUA();

		/// <summary>
		/// Sends Retry/Later command to running SOSUA instance
		/// </summary>
		[Category("Appearance")]
		[Description("Sends Retry/Later command to running SOSUA instance")]
		ResultCode NoConnnectionRetry(bool retry);
	}
	/// <summary>
	/// Events sent from SOSUA.exe to SOSUAControl.exe
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[GuidAttribute("238C1ED0-13B0-4c65-942D-712A4CA277DF") ]
	public interface IUploadAgentEvents
	{
		/// <summary>
		/// DispIds are the dispatch contract with the event sink, so renumbering or reusing one
		/// breaks existing subscribers.
		/// </summary>
		[DispId(1)]
		void StatusChanged(string value);
		[DispId(2)]
		void UsernameChanged(string value);
		[DispId(3)]
		void FilesUnchangeCountChanged(Int64 count);
		[DispId(4)]
		void FilesConfirmedCountChanged(Int64 count);
		/// <summary>
		/// Value is meant to be read against maxvalue, so the receiver should guard against a zero
		/// maxvalue.
		/// </summary>
		[DispId(5)]
		void ProcessingFileProgressChanged(string caption, string label, int value, int maxvalue);
		[DispId(6)]
		void ProcessingFileMessageChanged(string caption, string label);
		[DispId(7)]
		void TransferingFileProgressChanged(string caption, string label, int value, int maxvalue);
		[DispId(8)]
		void ConfirmingFileProgressChanged(string caption, string label, int value, int maxvalue);
		[DispId(9)]
		void ConfirmingFileMessageChanged(string caption, string label);
		/// <summary>
		/// Unlike the other progress events it sends no maximum, so the receiver must know the
		/// range of value.
		/// </summary>
		[DispId(10)]
		void FileProgressChanged(string caption, string label, int value);
		/// <summary>
		/// Passes the finished flag itself, so false can be sent as well as true.
		/// </summary>
		[DispId(11)]
		void BackupFinishedChanged(bool value);
		[DispId(12)]
		void MessageShow(string message);
		[DispId(13)]
		void MessageWithCaptionShow(string message, string caption);
		[DispId(14)]
		void ExitGUI();
		[DispId(15)]
		void ShowGUI();
		[DispId(16)]
		void MinimizeGUI();
		/// <summary>
		/// The enum crosses COM as its integer value, so SessionStatus members must keep their
		/// order.
		/// </summary>
		[DispId(17)]
		void SessionStatusChanged(SessionStatus sessionStatus);
	}
}
