// Part of the stand-in for the COM library LocalBackupAPILib (the local backup engine), which is
// not part of the project: the progress events that BackupClass and RestoreClass both raise.
using System;

namespace LocalBackupAPILib
{
	/// <summary>
	/// The _IProgressEvents of a backup or a restore, and the calls that raise them.
	/// </summary>
	public abstract class ProgressEvents
	{
		public event _IProgressEvents_OnProgressEventHandler OnProgress;
		public event _IProgressEvents_OnFailedProgressEventHandler OnFailedProgress;
		public event _IProgressEvents_IsCancelledEventHandler IsCancelled;

		internal bool Cancelled()
		{
			bool cancelled = false;
			if (IsCancelled != null)
				IsCancelled(out cancelled);
			return cancelled;
		}

		internal void Progress(uint current, uint total, bool init, string item)
		{
			if (OnProgress != null)
				OnProgress(current, total, init, item);
		}

		internal void Failed(Exception ex, string item)
		{
			if (OnFailedProgress != null)
				OnFailedProgress(BackupSetFile.Win32Code(ex), item);
		}
	}
}
