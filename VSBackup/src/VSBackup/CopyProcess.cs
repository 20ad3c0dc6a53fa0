/*
 * Runs a list of file copies, one CopyFileProcess per source/destination pair, and reports each
 * through events. The copies run on a background thread, or on the caller's thread for
 * CopyFileSynch. CopyFile and CopyFiles check the pairs, rebuild the list and start a new thread.
 * CopyThread copies the items one by one, raising OnCopyStart and OnCopyComplete for each and
 * OnCopyError if one throws, then empties the list. Cancel, Pause and Resume act on the thread and
 * on the item in progress, which CopyThread records in _currentFileProcess under the list's lock.
 */
using System;
using System.Collections;
using System.Threading;
using LanriVo;
using System.IO;
using System.Security;
using VSBackup;

namespace VSBackup
{
	public class CopyProcess
	{
		/// <summary>
		/// Keyed by the source name joined to the destination name; a pair whose joined key is
		/// already present is not added again.
		/// </summary>
		private Hashtable _copyFileProcesses = new Hashtable();
		private Thread _copyThread = null;
		private CopyFileProcess   _currentFileProcess = null;
		/// <summary>
		/// Volatile because Cancel sets it and the copy thread reads it after each item.
		/// </summary>
		private volatile bool _cancelled = false;

		public bool IsActive
		{
			get 
			{
				bool isActive;
				lock (this)
				{
					// A thread that has finished counts as inactive, so a new copy may start.
					isActive = _copyThread != null && _copyThread.IsAlive;
				}
				return isActive;
			}
		}

		public event CopyStartEventHandler OnCopyStart;
		public event CopyProgressEventHandler OnCopyProgress;
		public event CopyCompleteEventHandler OnCopyComplete;
		public event CopyErrorEventHandler OnCopyError;
	
		public void CopyFile(string oldFileName, string newFileName)
		{
			if (IsActive)
			{
				// Busy and validation problems are reported through OnCopyError rather than
				// thrown.
				OnCopyError(oldFileName, newFileName, CopyError.IncorrectUsage, 
					                       "Copy is in process");
				return;
			}

			if (!SourceDestFileCheck(oldFileName, newFileName))
			{
				return;
			}

			ClearCopyList();
			AddFileToCopyList(oldFileName, newFileName);

			Start();
		}

		public void CopyFiles(string[] oldFileNames, string[] newFileNames)
		{
			if (IsActive)
			{
				OnCopyError("", "", CopyError.IncorrectUsage, "Copy is in process");
				return;
			}
			// Source and destination names are paired by index.
			if (oldFileNames.Length != newFileNames.Length)
			{
				OnCopyError("", "", CopyError.IncorrectUsage, "Incorrect amount of file names");
				return;
			}
			// Every pair is checked before the list is touched; the first failure aborts the whole
			// batch.
			for (int i = 0; i < oldFileNames.Length; ++i)
			{
				if (!SourceDestFileCheck(oldFileNames[i], newFileNames[i]))
				{
					return;
				}
			}
			try
			{
				ClearCopyList();
				for (int i = 0; i < oldFileNames.Length; ++i)
				{
					AddFileToCopyList(oldFileNames[i], newFileNames[i]);
				}
			}
			catch (Exception ex)
			{
				string errorMessage = "Can't add files to copy list.";
				SysLog.LogError(ex, errorMessage);
				OnCopyError("", "", CopyError.General, errorMessage + " " + ex.Message);
			}

			// Runs even after an add failure, copying whatever pairs were added.
			Start();
		}

		/// <summary>
		/// Has no busy check or validation, and runs on the caller's thread, so its events are
		/// raised there. Cancel, Pause and Resume check IsActive, which looks only at the
		/// background thread.
		/// </summary>
		public void CopyFileSynch(string oldFileName, string newFileName)
		{
			ClearCopyList();
			AddFileToCopyList(oldFileName, newFileName);
			CopyThread();
		}
	
		/// <summary>
		/// Checks, in order, that the source exists, the destination path parses, the destination
		/// does not exist and its folder exists. Each failure raises IncorrectUsage and returns
		/// false.
		/// </summary>
		private bool SourceDestFileCheck(string sourceName, string destinationName)
		{
			if (!File.Exists(sourceName))
			{
				OnCopyError(sourceName, destinationName, CopyError.IncorrectUsage, 
					                       "File not found. Enter corrent source file name.");
				return false;
			}
			
			FileInfo destinationFile = null;
			try
			{
				destinationFile	= new FileInfo(destinationName);				
			}
			catch (PathTooLongException)
			{
				OnCopyError(sourceName, destinationName, CopyError.IncorrectUsage, "Pathname or filename is longer than the system-defined maximum length.");
				return false;
			}
			catch (ArgumentNullException)
			{
				OnCopyError(sourceName, destinationName, CopyError.IncorrectUsage, "Incorrect destination name.");
				return false;
			}
			catch (SecurityException)
			{
				OnCopyError(sourceName, destinationName, CopyError.IncorrectUsage, "You dont have required permission to write to this destination.");
				return false;
			}
			catch (ArgumentException)
			{
				OnCopyError(sourceName, destinationName, CopyError.IncorrectUsage, "Wrong destination name.");
				return false;
			}
			catch (UnauthorizedAccessException)
			{
				OnCopyError(sourceName, destinationName, CopyError.IncorrectUsage, "You dont have required permission to write to this destination.");
				return false;
			}
			catch (NotSupportedException)
			{
				OnCopyError(sourceName, destinationName, CopyError.IncorrectUsage, "Destination filename contains a colon (:) in the middle of the string.");
				return false;
			}


			if (File.Exists(destinationName))
			{				
				OnCopyError(sourceName, destinationName, CopyError.IncorrectUsage, 
					"Destination filename already exists - delete it and try again.");
				return false;
			}
			
			// DirectoryName is null for a root path, and DirExists then returns false.
			if (!DirExists(destinationFile.DirectoryName))
			{
				OnCopyError(sourceName, destinationName, CopyError.IncorrectUsage, 
					"Destination folder does not exist");
				return false;
			}
			
			return true;
		}//private bool SourceDestFileCheck(string sourceName, string destinationName)

		private void AddFileToCopyList(string oldFileName, string newFileName)
		{
			try
			{
				SysLog.Trace(TypeLog.VSBackup, 
					"Start to add file to copy list: oldFileName=" + oldFileName + 
							", newFileName=" + newFileName);
				

				CopyFileProcess copyFileProcess;
				// The same lock guards _currentFileProcess in Cancel and CopyThread.
				lock (_copyFileProcesses)
				{
					if (_copyFileProcesses.ContainsKey(oldFileName + newFileName))
					{
						return;
					}
					copyFileProcess   = new CopyFileProcess(oldFileName, newFileName);
					// Attaches the handlers subscribed to this object at this moment; handlers
					// added later are not forwarded for this item.
					copyFileProcess.OnCopyProgress += OnCopyProgress;
					_copyFileProcesses.Add(oldFileName + newFileName, copyFileProcess);
				}
				SysLog.Trace(TypeLog.VSBackup, 
					"Finish to add file to copy list: oldFileName=" + oldFileName + 
							", newFileName=" + newFileName);
			}
			catch (Exception ex)
			{
				string errorMessage = "Can't add file " + oldFileName + " to copy list to " + newFileName + ".";
				SysLog.LogError(ex, errorMessage);
				OnCopyError(oldFileName, newFileName, CopyError.General, errorMessage + " " + ex.Message);
			}
		}

		private void ClearCopyList()
		{
			lock (_copyFileProcesses)
			{
				foreach (CopyFileProcess copyFileProcess in _copyFileProcesses.Values)
				{
					// Detaches the same handlers before the items are dropped.
					copyFileProcess.OnCopyProgress -= OnCopyProgress;
				}
				_copyFileProcesses.Clear();
			}
		}
	
		private void Start()
		{
			try
			{
				SysLog.Trace(TypeLog.VSBackup, "Start to start copy thread");
				lock (this)
				{
					// Reset for each new run so an earlier Cancel does not stop it.
					_cancelled = false;
					ThreadStart copyThreadStart = new ThreadStart(CopyThread);
					_copyThread = new Thread(copyThreadStart);
					_copyThread.Start();				
				}
				SysLog.Trace(TypeLog.VSBackup, "Finish to start copy thread");
			}
			catch (Exception ex)
			{
				string errorMessage = "Can't start copy thread.";
				SysLog.LogError(ex, errorMessage);
				OnCopyError("", "", CopyError.General, errorMessage + " " + ex.Message);
			}
		}	
	
		public void Cancel()
		{
			if (!IsActive)
			{
				return;
			}
			try
			{
				lock (_copyFileProcesses)
				{
					// Set under the same lock CopyThread uses to record the current item. So
					// either that item is cancelled, or the loop breaks after the item in
					// progress.
					_cancelled = true;
					if (_currentFileProcess != null)
					{
						_currentFileProcess.Cancel();						
					}
				}
			}
			catch (Exception ex)
			{
				string errorMessage = "Can't abort copy thread.";
				SysLog.LogError(ex, errorMessage);
				OnCopyError("", "", CopyError.General, errorMessage + " " + ex.Message);
			}
		}

		public void Pause()
		{
			if (!IsActive)
			{
				return;
			}
			try
			{
				// Thread.Suspend is deprecated and can freeze the thread while it holds a lock;
				// the item is therefore paused first, then the thread is suspended.
				if (_currentFileProcess != null)
				{
					_currentFileProcess.Pause();
				}
				// The thread is suspended only after the item has been told to pause.
				_copyThread.Suspend();
			}
			catch (Exception ex)
			{
				string errorMessage = "Can't pause copy thread.";
				SysLog.LogError(ex, errorMessage);
				OnCopyError("", "", CopyError.General, errorMessage + " " + ex.Message);
			}
		}

		public void Resume()
		{
			if (!IsActive)
			{
				return;
			}
			try
			{
				// CancelCopy calls this on a copy that is not paused too, and only a suspended
				// thread can be resumed.
				if ((_copyThread.ThreadState & (ThreadState.Suspended | ThreadState.SuspendRequested)) != 0)
					_copyThread.Resume();
				// The item is resumed after its thread, the reverse of Pause.
				if (_currentFileProcess != null)
				{
					_currentFileProcess.Resume();
				}
			}
			catch (Exception ex)
			{
				string errorMessage = "Can't resume copy thread.";
				SysLog.LogError(ex, errorMessage);
				OnCopyError("", "", CopyError.General, errorMessage + " " + ex.Message);
			}
		}

		private void CopyThread()
		{
			string oldFileName = String.Empty;
			string newFileName = String.Empty;

			try
			{
				SysLog.Trace(TypeLog.VSBackup, "Start copy thread");

				// Hashtable enumeration does not follow insertion order, so items may not be
				// copied in the order given to CopyFiles.
				foreach (CopyFileProcess copyFileProcess in _copyFileProcesses.Values)
				{
					lock (_copyFileProcesses)
					{
						_currentFileProcess = copyFileProcess;
					}

					oldFileName = copyFileProcess.OldFileName;
					newFileName = copyFileProcess.NewFileName;
					OnCopyStart(oldFileName, newFileName);
					CopyResult copyResult = copyFileProcess.Copy();
					// Reported for every finished item, including Cancelled ones; after a Cancel
					// the remaining items are skipped.
					OnCopyComplete(oldFileName, newFileName, copyResult);
					// Checked after each item's completion event.
					if (_cancelled)
					{
						break;
					}
				}
				SysLog.Trace(TypeLog.VSBackup, "Finish copy thread");
			}
			catch (Exception ex)
			{
				// One exception ends the whole run and skips the remaining items; the error names
				// the item that was in progress.
				string errorMessage = "Error during " + oldFileName + " file copy to " + newFileName + ".";
				SysLog.LogError(ex, errorMessage);
				OnCopyError(oldFileName, newFileName, CopyError.General, ex.Message);
			}
			finally
			{
				// Runs on every exit, dropping the items and their progress subscriptions.
				ClearCopyList();
			}
		}

		/// <summary>
		/// Any exception from the check is turned into false.
		/// </summary>
		private static bool DirExists(String sDirName)
		{	
			try
			{
				return Directory.Exists(sDirName);
			}
			catch (Exception)
			{
				return false;
			}
		}
	}//public class CopyProcess
}
