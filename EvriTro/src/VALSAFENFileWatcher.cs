/*
 * Turns raw FileSystemWatcher notifications for individually watched files into the typed events
 * declared here, delaying and merging them so one save yields one report. Each watched path gets
 * its own watcher, kept in _watchedFiles. Bursts of changes are debounced: the first Changed for a
 * path records it in _currentlyChangingFiles and starts a ChangeSpan sleep on a thread-pool thread
 * through delegate BeginInvoke, and later ones are dropped until the completion callback removes
 * the entry and raises FileModified. Excel deletes and renames, and office-file deletes off
 * Windows, wait the same span and then test existence to choose between modified, removed and
 * renamed.
 */
using System;
using System.IO;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Threading;

namespace EvriTro
{
	public delegate void FileCreatedEventHandler(FileCreatedEventArgs args);
	public delegate void FileModifiedEventHandler(FileModifiedEventArgs args);
	public delegate void FileRemovedEventHandler(FileRemovedEventArgs args);
	public delegate void FileRenamedEventHandler(FileRenamedEventArgs args);
	public delegate void FolderChangedEventHandler(FolderChangedEventArgs args);
	public delegate void FolderCreatedEventHandler(FolderCreatedEventArgs args);
	public delegate void FolderDeletedEventHandler(FolderDeletedEventArgs args);
	public delegate void FolderMovedEventHandler(FolderMovedEventArgs args);

	/// <summary>
	/// Each file handler below returns at once when its own event has no subscriber, so for an
	/// unsubscribed event kind no timer starts and no watch entry changes.
	/// </summary>
	public class SOSFileWatcher
	{			

		public event FileCreatedEventHandler FileCreated;
		public event FileModifiedEventHandler FileModified;
		public event FileRenamedEventHandler FileRenamed;
		public event FileRemovedEventHandler FileRemoved;
		public event FolderCreatedEventHandler FolderCreated;
		public event FolderMovedEventHandler FolderMoved;
		public event FolderDeletedEventHandler FolderDeleted;
		public event FolderChangedEventHandler FolderChanged;

		/// <summary>
		/// Milliseconds every deferred callback sleeps; the default 6000 is six seconds. It is read
		/// when each sleep begins, so a new value affects only later waits. Thread.Sleep rejects
		/// negatives other than -1, which waits forever.
		/// </summary>
		public int ChangeSpan
		{
			get
			{
				return _changeSpan;
			}
			set
			{
				_changeSpan = value;
			}
		}

		/// <summary>
		/// Keys are stored lowercased by WatchFile on Windows, in their own case elsewhere. Each value is the watcher for that file.
		/// </summary>
		private Hashtable _watchedFiles = new Hashtable();
		private Hashtable _watchedFolders = new Hashtable();
	    /// <summary>
	    /// Full paths whose modified report is pending, as the watcher reports them and not
	    /// lowercased; values are null. Every access locks this table, because watcher threads add
	    /// entries while thread-pool callbacks remove them.
	    /// </summary>
	    private Hashtable _currentlyChangingFiles = new Hashtable();
		/// <summary>
		/// Extensions are matched case-sensitively against FileInfo.Extension by the delete and
		/// rename handlers, so ".DOC" does not match ".doc".
		/// </summary>
		Hashtable _officeExtensions = new Hashtable();

		/// <summary>
		/// Excel paths, keyed like _watchedFiles, whose delete and rename events are deferred.
		/// </summary>
		private Hashtable _excelFiles = new Hashtable();

	    private int _changeSpan = 6000;

		public SOSFileWatcher()
		{
	        _officeExtensions.Add(".doc", null);
			_officeExtensions.Add(".docx", null);
			_officeExtensions.Add(".ppt", null);
		}
		
		public ICollection WatchedFiles
		{
			get
			{
				return _watchedFiles.Keys;
			}
		} 

		public Hashtable GetWatchFileList
		{
			get
			{
				return _watchedFiles;
			}
		}

		/// <summary>
		/// A second call for the same path (in any case on Windows) does nothing. Excel files are also
		/// recorded so their delete and rename events go through a delayed existence check. The
		/// delayed callbacks call it too, so it runs on one thread at a time, as UnwatchFile and
		/// ClearWatchFileList do.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void WatchFile(string fileName)
		{
            // For example, C:\Data\Book.XLS becomes c:\data\book.xls, which also lets the Excel
            // test below match upper-case extensions on Windows only.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                fileName = fileName.ToLower();

			if (_watchedFiles.ContainsKey(fileName))
				return;

			FileInfo fi = new FileInfo(fileName);
			if (fi.Extension == ".xls" || fi.Extension == ".xlsx")
			{
				if (!(_excelFiles.ContainsKey(fileName)))
					_excelFiles.Add(fileName, null);
			}
		
			FileSystemWatcher fsw = new FileSystemWatcher();
			
			fsw.Path = fi.DirectoryName;
			fsw.Filter = fi.Name;

			
			fsw.Changed += new FileSystemEventHandler(OnFileChanged);
			fsw.Deleted += new FileSystemEventHandler(OnFileDeleted);
			fsw.Renamed += new RenamedEventHandler(OnFileRenamed);
			
			fsw.EnableRaisingEvents = true;

			// The entry is added last: if the folder does not exist, setting Path throws
			// ArgumentException and this table is left unchanged, though an Excel path stays in
			// _excelFiles.
			_watchedFiles.Add(fileName, fsw);		
		}

	
		/// <summary>
		/// An unknown path gives null from the indexer and Remove ignores it, so the call does
		/// nothing; a known watcher is disabled before its entry is dropped.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void UnwatchFile(string fileName)
		{
			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
				fileName = fileName.ToLower();
			FileSystemWatcher fsw = (FileSystemWatcher)_watchedFiles[fileName];

			if (fsw != null)
				fsw.EnableRaisingEvents = false;
			
			_watchedFiles.Remove(fileName);
		}
		
       /// <summary>
        /// Clear all Wathcers
       /// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void ClearWatchFileList()
		{
			foreach (FileSystemWatcher fsw in _watchedFiles.Values)
			{
			    fsw.EnableRaisingEvents = false;
			}
			_watchedFiles.Clear();
		}

		public ICollection WatchedFolders
		{
			get
			{
				return _watchedFolders.Keys;
			}
		}

		/// <summary>
		/// These let the sleeping methods run through BeginInvoke on a thread-pool thread and hand
		/// the same args to the completion callback, which gets the delegate back from AsyncState
		/// to call EndInvoke.
		/// </summary>
		delegate FileModifiedEventArgs SleepTimeModifiedDelegate(FileModifiedEventArgs a);
		delegate FileRenamedEventArgs SleepTimeRenamedDelegate(FileRenamedEventArgs a);

		#region FileWatcher events
		/// <summary>
		/// One save can raise several Changed events. With ChangeSpan 6000, writes at 0 s, 0.2 s
		/// and 1 s give one FileModified near 6 s; a write after the entry is removed opens a new
		/// window.
		/// </summary>
		private void OnFileChanged(object sender, FileSystemEventArgs args)
		{
			if (FileModified == null) return;

			FileModifiedEventArgs m = new FileModifiedEventArgs();
			m.fileName = args.FullPath;
            
			// Check and add happen under one lock, so two watcher threads cannot both start a
			// timer for the same path.
			lock (_currentlyChangingFiles)
			{
				LanriVo.SysLog.Trace(LanriVo.TypeLog.EvriTro, string.Format("Checking if {0} Initialized", m.fileName));
			    if (_currentlyChangingFiles.Contains(m.fileName))
			    {
                    LanriVo.SysLog.Trace(LanriVo.TypeLog.EvriTro, string.Format("{0} is already being watched, terminating...", m.fileName));
			        return;
			    }
                else
			        _currentlyChangingFiles.Add(m.fileName, null);

				LanriVo.SysLog.Trace(LanriVo.TypeLog.EvriTro, string.Format("{0} Initialized", m.fileName));

				SleepTimeModifiedDelegate sleepTime = new SleepTimeModifiedDelegate(SleepTimeModified);			
				sleepTime.BeginInvoke( m,new AsyncCallback(RemoveChangedFile), sleepTime);
			}
			
		}		
		
		private FileModifiedEventArgs SleepTimeModified( FileModifiedEventArgs a)
		{
			Thread.Sleep(ChangeSpan);
			return a;
		}
		
		private FileRenamedEventArgs SleepTimeRenamed( FileRenamedEventArgs a)
		{
			Thread.Sleep(ChangeSpan);
			return a;
		}

		/// <summary>
		/// The entry is removed before subscribers run, so a change arriving while they handle this
		/// report starts a fresh window instead of being dropped.
		/// </summary>
		private void RemoveChangedFile(IAsyncResult ar)
		{
			SleepTimeModifiedDelegate sleepTimeModified = (SleepTimeModifiedDelegate) ar.AsyncState;
			FileModifiedEventArgs args = sleepTimeModified.EndInvoke(ar);

			lock (_currentlyChangingFiles)
			{
			    LanriVo.SysLog.Trace(LanriVo.TypeLog.EvriTro, string.Format("Removing {0} from hashtable", args.fileName));
				_currentlyChangingFiles.Remove(args.fileName);
			}

		    LanriVo.SysLog.Trace(LanriVo.TypeLog.EvriTro, string.Format("Writing about {0} change", args.fileName));

			FileModified(args);
		}
		
		private void OnFileDeleted(object sender, FileSystemEventArgs args)
		{
			if (FileRemoved == null) return;

			FileRemovedEventArgs r = new FileRemovedEventArgs();
			r.fileName = args.FullPath;

			// An Excel save can delete the original before the new file is in place. Waiting and
			// then checking existence tells a save from a real delete. Off Windows a rename arrives
			// as a delete, so office files take the same check.
			FileInfo newFileInfo =  new FileInfo(args.FullPath);
			// The tables' keys are lowercased on Windows, as WatchFile stores them.
			string key = Environment.OSVersion.Platform == PlatformID.Win32NT ? newFileInfo.FullName.ToLower() : newFileInfo.FullName;
			// Off Windows the office test uses the extension alone, so deleting /home/u/a.doc
			// takes the deferred path even though it is not in _excelFiles.
			if (_excelFiles.ContainsKey(key) || (Environment.OSVersion.Platform != PlatformID.Win32NT && _officeExtensions.Contains(newFileInfo.Extension)))
			{
				FileModifiedEventArgs m = new FileModifiedEventArgs();
				m.fileName = newFileInfo.FullName;

				SleepTimeModifiedDelegate sleepTime = new SleepTimeModifiedDelegate(SleepTimeModified);
				sleepTime.BeginInvoke(m,new AsyncCallback(ThrowExcelEvent), sleepTime);
			
			}
            else
            {
                UnwatchFile(args.FullPath);
                FileRemoved(r);
            }

		}

		/// <summary>
		/// Example: a save deletes book.xlsx at 0 s and writes the new one at 1 s; the check at 6 s
		/// finds it and reports FileModified. If it is still missing, the watch is dropped and
		/// FileRemoved is raised.
		/// </summary>
		private void ThrowExcelEvent(IAsyncResult ar)
		{
			SleepTimeModifiedDelegate sleepTimeModified = (SleepTimeModifiedDelegate) ar.AsyncState;
			FileModifiedEventArgs args = sleepTimeModified.EndInvoke(ar);

			if (File.Exists(args.fileName))
			{
				if (FileModified != null)
					FileModified(args);
			}
			else
			{
				FileRemovedEventArgs r = new FileRemovedEventArgs();
				r.fileName = args.fileName;
				UnwatchFile(r.fileName);

				FileRemoved(r);
			}
		}

		/// <summary>
		/// newFileInfo is built from the old path and oldFileInfo from the new one. Branches run in
		/// order: an office file renamed to .tmp gets a debounced, deferred modified report; a
		/// watched Excel file gets a deferred rename check; a .tmp target or unwatched source is
		/// ignored; anything else moves the watch and raises FileRenamed.
		/// </summary>
		private void OnFileRenamed(object sender, RenamedEventArgs args)
		{
			if (FileRenamed == null) return;

			FileRenamedEventArgs r = new FileRenamedEventArgs();
			r.oldName = args.OldFullPath;
			r.newName = args.FullPath;

			FileInfo newFileInfo =  new FileInfo(args.OldFullPath);			
			FileInfo oldFileInfo = new FileInfo(args.FullPath);
						
			LanriVo.SysLog.Trace(LanriVo.TypeLog.EvriTro, args.OldFullPath + "-->" + args.FullPath);
			// The tables' keys are lowercased on Windows, as WatchFile stores them.
			string oldKey = Environment.OSVersion.Platform == PlatformID.Win32NT ? newFileInfo.FullName.ToLower() : newFileInfo.FullName;

            if (_officeExtensions.Contains(newFileInfo.Extension) && oldFileInfo.Extension == ".tmp")
			{
				FileModifiedEventArgs m = new FileModifiedEventArgs();

				lock (_currentlyChangingFiles)
				{
				    // Shares the debounce table with OnFileChanged, so further renames or changes
				    // of the same path string inside the window start no second timer.
				    if (!_currentlyChangingFiles.Contains(newFileInfo.FullName))
				    {
				        _currentlyChangingFiles.Add(newFileInfo.FullName, null);
                        
                        m.fileName = newFileInfo.FullName;

						SleepTimeModifiedDelegate sleepTimeModified = new SleepTimeModifiedDelegate(SleepTimeModified);
						sleepTimeModified.BeginInvoke(m, new AsyncCallback(RemoveOfficeFile),
						                              sleepTimeModified);
				    }
				}

			}
			else if (_excelFiles.ContainsKey(oldKey))//Excels with fix.
			{
				FileRenamedEventArgs rn = new FileRenamedEventArgs();

				rn.oldName = newFileInfo.FullName;
				rn.newName = oldFileInfo.FullName;

				SleepTimeRenamedDelegate sleepTimeRenamed = new SleepTimeRenamedDelegate(SleepTimeRenamed);
				sleepTimeRenamed.BeginInvoke(rn,new AsyncCallback(ThrowRenamedExcelEvent), sleepTimeRenamed);
			}
			else if (oldFileInfo.Extension == ".tmp" || !_watchedFiles.Contains(oldKey))
			{
				return;
			}
			else
			{	
				WatchFile(args.FullPath);
				UnwatchFile(r.oldName);
				FileRenamed(r);
			}			

		}

		/// <summary>
		/// After ChangeSpan, an existing new name means a real rename: the watch moves and
		/// FileRenamed is raised. A missing one is taken as part of a save and reported as
		/// FileModified on the old name.
		/// </summary>
		private void ThrowRenamedExcelEvent(IAsyncResult ar)
		{
			SleepTimeRenamedDelegate sleepTimeModified = (SleepTimeRenamedDelegate) ar.AsyncState;
			FileRenamedEventArgs args = sleepTimeModified.EndInvoke(ar);

			if (File.Exists(args.newName))
			{
				WatchFile(args.newName);
				UnwatchFile(args.oldName);

				FileRenamed(args);
			}
			else 
			{
				FileModifiedEventArgs m = new FileModifiedEventArgs();
				m.fileName = args.oldName;
				if (FileModified != null)
					FileModified(m);
			}
		}

		/// <summary>
		/// Frees the debounce entry, then calls WatchFile, which returns at once while the path is
		/// still in the table and re-adds it if a delete dropped it meanwhile, before raising
		/// FileModified.
		/// </summary>
		private void RemoveOfficeFile(IAsyncResult ar)
		{
			SleepTimeModifiedDelegate sleepTimeModified = (SleepTimeModifiedDelegate) ar.AsyncState;
			FileModifiedEventArgs args = sleepTimeModified.EndInvoke(ar);

			lock (_currentlyChangingFiles)
			{
				_currentlyChangingFiles.Remove(args.fileName);
			}

			WatchFile(args.fileName);
			args.fileName = args.fileName;
			if (FileModified != null)
				FileModified(args);
		}


		/// <summary>
		/// File or folder is decided by File.Exists when the handler runs, so a path already gone
		/// by then is reported as a folder; the trace is written only when neither early return
		/// fires.
		/// </summary>
		private void OnFolderOrFileChanged(object sender, FileSystemEventArgs args)
		{
			bool file = System.IO.File.Exists(args.FullPath);
			if (file)
			{
				if (FileModified == null) return;
				this.OnFileChanged(this, args);
			}
			else
			{
				if (FolderChanged == null) return;
				FolderChangedEventArgs fca = new FolderChangedEventArgs();
				fca.folderName = args.FullPath;
				FolderChanged( fca);
			}
            LanriVo.SysLog.Trace(LanriVo.TypeLog.EvriTro, args.FullPath + ": " + args.ChangeType.ToString());
		}
		
		private void OnFolderOrFileCreated(object sender, FileSystemEventArgs args)
		{
			if (System.IO.File.Exists(args.FullPath))
			{
				if (FileCreated == null) return;
				FileCreatedEventArgs fca = new FileCreatedEventArgs();
				fca.fileName = args.FullPath;
				FileCreated(fca);
			}
			else
			{
				if (FolderCreated == null) return;
				FolderCreatedEventArgs fca = new FolderCreatedEventArgs();
				fca.folderName = args.FullPath;
				FolderCreated(fca);
			}
		}
		
		/// <summary>
		/// Always reported as a folder deletion, since a deleted path can no longer be tested for
		/// being a file.
		/// </summary>
		private void OnFolderOrFileDeleted(object sender, FileSystemEventArgs args)
		{
            if (FolderDeleted == null)
                return;
			
            FolderDeletedEventArgs fca = new FolderDeletedEventArgs();
			fca.folderName = args.FullPath;
			FolderDeleted( fca);
            LanriVo.SysLog.Trace(LanriVo.TypeLog.EvriTro, args.FullPath + ": " + args.ChangeType.ToString());

		}
		
		private void OnFolderRenamed(object sender, RenamedEventArgs args)
		{
			if (System.IO.File.Exists(args.FullPath))
			{
				if (FileRenamed == null) return;
				FileRenamedEventArgs fca = new FileRenamedEventArgs();
				fca.oldName = args.OldFullPath;
				fca.newName = args.FullPath;
                FileRenamed(fca);
			}
			else
			{
				if (FolderMoved == null) return;
				FolderMovedEventArgs fca = new FolderMovedEventArgs();
				fca.oldName = args.OldFullPath;
				fca.newName = args.FullPath;
				FolderMoved(fca);
			}
		}
		
		#endregion
	
	}
}
