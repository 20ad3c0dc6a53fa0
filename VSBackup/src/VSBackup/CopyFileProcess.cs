/*
 * Copies one file to a destination. It does a direct copy, or, when the source is locked, a copy
 * read from a volume snapshot. Copy is the entry point. Cancel, Pause and Resume may arrive from
 * other threads and reach whichever inner worker is active, a NormalCopyFileProcess or a Snapshot.
 * Those workers sit in fields under lock(this), so these calls see them only while they exist. The
 * _pause and _cancel flags are also polled between snapshot steps.
 */
using System;
using System.IO;
using System.Threading;
using LanriVo;
using VSBackup;

namespace VSBackup
{
	public partial class CopyFileProcess
	{
		/// <summary>
		/// Set only while a direct copy runs, null otherwise. It is guarded by lock(this) so
		/// control calls never reach a worker being swapped.
		/// </summary>
		private NormalCopyFileProcess  _normalCopyFileProcess = null;
		private string _oldFileName = String.Empty;
		private string _newFileName = String.Empty;
		private bool _pause = false;
		private bool _cancel = false;
		
		public string OldFileName
		{
			get {return _oldFileName;}
		}
		
		public string NewFileName
		{
			get {return _newFileName;}
		}

		/// <summary>
		/// Holds the snapshot in the same way while the snapshot path runs.
		/// </summary>
		private Snapshot _snapShot = null;

		public event CopyProgressEventHandler OnCopyProgress;
		protected void OnCopyProgressInternal(string oldFileName, string newFileName, int totalTransferredKB, int totalFileSizeKB)
		{
			if (OnCopyProgress != null)
			{
				OnCopyProgress(oldFileName, newFileName, totalTransferredKB, totalFileSizeKB);	
			}
		}

		public CopyFileProcess(string oldFileName, string newFileName)
		{
			_oldFileName = oldFileName;
			_newFileName = newFileName;
		}

		public CopyResult Copy()
		{
			// Resetting here discards a Cancel or Pause made before Copy was called.
			_pause = false;
			_cancel = false;

			// Failures in the direct copy are logged by NormalCopy and then raised here as an
			// exception; failures in the shadow-copy path propagate to the caller.
			if (FileStateDetector.IsFileLocked(_oldFileName))
			{
				if (_cancel)
				{
					return CopyResult.Cancelled;
				}

				// VscsCopy returns normally when cancelled, so the flag is checked again after it.
				VscsCopy();
				if (_cancel)
				{
					return CopyResult.Cancelled;
				}
				return CopyResult.SuccessVscs;
			}
			
			bool copied = NormalCopy();
			if (_cancel)
			{
				return CopyResult.Cancelled;
			}
			if (!copied)
			{
				// NormalCopy has already logged the cause; a failure becomes an exception only
				// when no cancel was requested.
				throw new ApplicationException("Copying file " + _oldFileName + " failed.");
			}
			return CopyResult.Success;		
		}

		public void Cancel()
		{
			// The flag is set before taking the lock, so the wait loops in VscsCopyXP see it even
			// while the lock is busy.
			_cancel = true;
			lock (this)
			{
				if (_normalCopyFileProcess != null)
				{
					_normalCopyFileProcess.Cancel();					
				}
			}
		}
		public void Pause()
		{
			_pause = true;
			lock(this)
			{
				if (_normalCopyFileProcess != null)
				{
					_normalCopyFileProcess.Pause();
				}
				if (_snapShot != null)
				{
					_snapShot.Pause();
				}
			}
		}
		public void Resume()
		{
			_pause = false;
			lock(this)
			{
				if (_normalCopyFileProcess != null)
				{
					_normalCopyFileProcess.Resume();
				}
				if (_snapShot != null)
				{
					_snapShot.Resume();
				}
			}
		}

		private void NormalCopy(string oldFileName, string newNameName)
		{
			lock (this)
			{
				// Stored under the lock so Cancel, Pause and Resume on another thread can find the
				// worker.
				_normalCopyFileProcess = new NormalCopyFileProcess(oldFileName, newNameName);			
			}
			_normalCopyFileProcess.CopyProgress += this.OnCopyProgressInternal;
			_normalCopyFileProcess.CopyFile();			
			_normalCopyFileProcess.CopyProgress -= this.OnCopyProgressInternal;

			lock (this)
			{
				// Cleared so later control calls do not reach a finished worker.
				_normalCopyFileProcess = null;
			}
		}

		/// <summary>
		/// Catches every exception, logs it and returns false; IOExceptions get an extra trace
		/// line.
		/// </summary>
		private bool NormalCopy()
		{
			try
			{
				NormalCopy(_oldFileName, _newFileName);
				return true;
			}
			catch (IOException ioEx)
			{
				SysLog.Trace(
					"The process cannot access the file \"{0}\" because it is being used by another process. OR ANOTHER IOException.",
					_oldFileName);
				SysLog.LogError(ioEx, "NormalCopy == false");
				return false;
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "NormalCopy == false");
				return false;
			}
		}

		private void VscsCopy()
		{
			string deviceName = FileStateDetector.GetDeviceName(_oldFileName);
			// Only local drives can be snapshotted; anything else throws.
			if (!FileStateDetector.IsFileLocal(deviceName))
			{
				throw new ApplicationException("Drive " + deviceName + " is not local! Only local locked files are able to backup.");
			}

			if (OSDetector.IsVista)
			{
				VscsCopyVista();				
				return;
			}
			VscsCopyXP();

		}

		private void VscsCopyXP()
		{
			while (_pause && !_cancel)
			{
				Thread.Sleep(100);
			}
			if (_cancel)
			{
				return;
			}

			string deviceName = FileStateDetector.GetDeviceName(_oldFileName);
			// Strips the device prefix. If the device name is "C:" and the file is
			// "C:\data\a.txt", path becomes "\data\a.txt", which is then appended to the
			// snapshot's device name.
			string path = _oldFileName.Substring(deviceName.Length, _oldFileName.Length - deviceName.Length);

			lock (this)
			{
				_snapShot = new Snapshot();
			}
			try
			{
				_snapShot.OnCreateProgress += new SnapshotCreateProgressEventHandler(this.OnSnapshotCreateProgress);				
				// Snapshots the whole volume root.
				_snapShot.MakeNewSnapshot(deviceName + @"\");
				_snapShot.OnCreateProgress -= new SnapshotCreateProgressEventHandler(this.OnSnapshotCreateProgress);

				while (_pause && !_cancel)
				{
					Thread.Sleep(100);
				}
				if (_cancel)
				{
					return;
				}
				NormalCopy(_snapShot.DeviceName + path, _newFileName);
			}
			catch (Exception)
			{
				// After a cancel, any error from the snapshot or the copy is dropped and the
				// method returns quietly.
				if (_cancel)
				{
					return;
				}
				throw;
			}
			finally
			{
				// Runs on every exit, including cancel and failure.
				_snapShot.Delete();
				lock (this)
				{
					_snapShot = null;
				}
			}
		}

		private void OnSnapshotCreateProgress(string volume, int percentsDone)
		{
			// percentsDone is ignored; each tick reports 0 KB transferred of a total of -1.
			OnCopyProgressInternal(_oldFileName, _newFileName, 0, -1);		
		}

		private void OnCopyProgressVista(string fileName, int totalTransferredKB, int totalFileSizeKB)
		{
			OnCopyProgressInternal(_oldFileName, _newFileName, totalTransferredKB, totalFileSizeKB);
		}		
	}
}
