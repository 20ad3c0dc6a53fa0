using System;
using System.IO;
using System.Runtime.InteropServices;

namespace VSBackup
{
	/// <summary>
	/// COM clients see this class through IVSBackup for calls and IVSBackupEvents for events, and
	/// it exposes no class interface of its own.
	/// </summary>
	[GuidAttribute("AB4C3F83-B428-48f8-9816-47213ABCD037")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces(typeof(IVSBackupEvents))]
	public class VSBackup : IVSBackup
	{ // This class is published by COM
		#region Public events
	
		/// <summary>
		/// Each event is raised from a wrapper that catches and logs anything the subscriber
		/// throws, so a client handler never breaks a copy.
		/// </summary>
		public event CopyStartEventHandler      OnCopyStart;
		public event CopyProgressEventHandler   OnCopyProgress;
		public event CopyCompleteEventHandler   OnCopyComplete;
		public event CopyErrorEventHandler      OnCopyError;

		#endregion

		#region IVSBackup Members
		/// <summary>
		/// One CopyProcess serves every copy call on this instance, so pause, resume and cancel
		/// apply to whatever copy it is running.
		/// </summary>
		private CopyProcess _copyProcess = new CopyProcess();
		private bool _initialized = false;

		// Hast table witch hold actualy created snapshots
		// that are requested from client software 
		private System.Collections.Hashtable _externalSnapshots = new System.Collections.Hashtable();

		/// <summary>
		/// Hooks the CopyProcess events once per instance. The flag is checked under the lock so
		/// two threads calling at once don't attach the handlers twice, which would raise every
		/// event twice.
		/// </summary>
		void Initialize()
		{
			lock (this)
			{
				if (_initialized)
					return;

				_copyProcess.OnCopyStart += new CopyStartEventHandler(OnCopyStartInternal);
				_copyProcess.OnCopyProgress += new CopyProgressEventHandler(OnCopyProgressInternal);
				_copyProcess.OnCopyComplete += new CopyCompleteEventHandler(OnCopyCompleteInternal);
				_copyProcess.OnCopyError += new CopyErrorEventHandler(OnCopyErrorInternal);

				_initialized = true;
			}
		}

		public void CopyFileSynch(string sourceName, string destinationName, bool overrideExist)
		{
			// OverrideExist is set through the type name and not through this instance, so
			// concurrent calls with different values can change each other's setting.
			NormalCopyFileProcess.OverrideExist = overrideExist;

			Initialize();
			_copyProcess.CopyFileSynch(sourceName, destinationName);
		}

        /// <summary>
        /// Copies a file from local or network file system to local 
        /// file system. If file is open function will take snapshot of
        /// a volume and copy file using snapshot device.
        /// </summary>
        /// <param name="sourceName">Source file name. If target file is on the network.
        /// it must be in form for example \\computer_name\share_name\folder_name\file.extension.</param>
        /// <param name="destinationName">Local file name. In case of error invalid path will raise an exception.</param>
		public void CopyFile(string sourceName, string destinationName)
		{
			NormalCopyFileProcess.OverrideExist = false;

			Initialize();
			_copyProcess.CopyFile(sourceName, destinationName);
		}

        /// <summary>
        /// Copies multiple files at once. File cann be on local file system 
        /// or network file system but target is always local folder.<br></br>
        /// If file can not be open in Read-Share mode function will take snapshot of
        /// a volume and copy file using snapshot device.
        /// </summary>
        /// <param name="sourceNames">Source file names array. If target files are on the network
        /// names musth be in form of \\computer_name\share_name\folder_name\file.extension.
        /// String array can not be null and every string has to contain valid file name.</param>
        /// <param name="destinationNames">Local folder names array. This parameter can not be null
        /// and and every string has to contain valid path name.<br></br></param>
		public void CopyFiles(string[] sourceNames, string[] destinationNames)
		{
			NormalCopyFileProcess.OverrideExist = false;

			Initialize();
			_copyProcess.CopyFiles(sourceNames, destinationNames);
		}

        /// <summary>
        /// Cancels file copy operation that is in progress.
        /// </summary>
		public void CancelCopy()
		{
			// Resume follows Cancel so that a paused copy wakes up and sees the cancel, rather
			// than staying paused.
			_copyProcess.Cancel();
			_copyProcess.Resume();
		}

        /// <summary>
        /// Pause file copy operation that is in progress.
        /// </summary>
		public void PauseCopy()
		{
			_copyProcess.Pause();
		}

        /// <summary>
        /// Resumes file copy operation that has been paused.
        /// </summary>
		public void ResumeCopy()
		{
			_copyProcess.Resume();
		}

        /// <summary>
        /// Determinines is file locked. File is locked if it was open in 
        /// non-read-share mode.
        /// </summary>
        /// <param name="fileName">Name of file to check.</param>
        /// <returns>Is file locked value.</returns>
		public bool IsFileLocked(string fileName)
		{
			return FileStateDetector.IsFileLocked(fileName);
		}

        /// <summary>
        /// Determinines if file is located on a network. 
        /// </summary>
        /// <param name="fileName">Name of file to check.</param>
        /// <returns>Is file local value (false if is on the network).</returns>
		public bool IsFileLocal(string fileName)
		{
			// Locality is judged from the device that holds the file, so the path is turned into a
			// device name first.
			string deviceName = FileStateDetector.GetDeviceName(fileName);
			return FileStateDetector.IsFileLocal(deviceName);
		}

        /// <summary>
        /// Create external snapshot for the given volume.
        /// </summary>
        /// <param name="volume">A volume for witch to create snapshot.<br></br>
        /// Only first 3 characters will be measured.
        /// </param>
        /// <param name="snapshotDevice">Newly created snapshot device name.</param>
        /// <returns>True if snapshot was successfully created. Each call of this
        /// method from same VSBackup instance for same volume will result in same
        /// snapshot device being returned and nothing else.</returns>
        public bool CreateSnapshot(string volume, out string snapshotDevice)
        {
            bool rez = false;
            Snapshot snapshot = null;

            try
            {
                // The volume is normalized before lookup, so "c:", "C:\" and "C:\Temp" all map to
                // the same key "C:\". A bad name throws here and ends up in the catch, which
                // returns false.
                volume = WorkOverVolumeName(volume);
                
                LanriVo.SysLog.Log(LanriVo.TypeLog.VSBackup,
                    "CreateSnapshot. Volume = '" + volume + "'");

                object snapshotAsObj = null;
                // The lock only guards the lookup and the later Add, not the snapshot creation in
                // between. Two threads asking for the same new volume can both create one, and the
                // second Add then throws because the key already exists.
                lock (_externalSnapshots)
                {
                    snapshotAsObj = _externalSnapshots[volume];
                }

                if (snapshotAsObj == null)
                {
                    LanriVo.SysLog.Log(LanriVo.TypeLog.VSBackup, 
                        "CreateSnapshot. Creating new Snapshot object.");

                    snapshot = new Snapshot();

                    // The snapshot is added to the table only when creation succeeds. A failed one
                    // is disposed further down and is never stored.
                    rez = snapshot.MakeNewSnapshot(volume);

                    if (rez)
                    {
                        lock (_externalSnapshots)
                        {
                            _externalSnapshots.Add(volume, snapshot);
                        }
                    }                
                }
                else
                {
                    LanriVo.SysLog.Log(LanriVo.TypeLog.VSBackup,
                    "CreateSnapshot. Snapshot object already exists.");

                    snapshot = (Snapshot)snapshotAsObj;

                    // Asking again for a volume that already has a snapshot returns the same
                    // device and creates nothing new.
                    rez = true;
                }

                snapshotDevice = snapshot.DeviceName;

                LanriVo.SysLog.Log(LanriVo.TypeLog.VSBackup,
                    "CreateSnapshot. Snapshot device name = '" + snapshotDevice + "'");
            }
            catch (Exception e)
            {
                string str = "CreateSnapshot error for " + volume;
                LanriVo.SysLog.LogError(e, str);

                snapshotDevice = string.Empty;
                rez = false;
            }

            // A snapshot that was taken from the table always has rez true, so only a snapshot
            // created in this call and then failed gets disposed here.
            if (!rez && snapshot != null)
            {
                snapshot.Dispose();
            }

            return rez;
        }

        /// <summary>
        /// Deletes external snapshot for the given volume.
        /// </summary>
        /// <param name="volume">A volume for witch to delete snapshot.<br></br>
        /// Only first 3 characters will be measured.
        /// </param>
        /// <param name="snapshotDevice">Name of the deleted snapshot device.</param>
        /// <returns>True if snapshot was successfully deleted.</returns>
        public bool DeleteSnapshot(string volume, out string snapshotDevice)
        {
            bool rez = false;
            Snapshot snapshot = null;

            try
            {
                volume = WorkOverVolumeName(volume);

                LanriVo.SysLog.Log(LanriVo.TypeLog.VSBackup, 
                    "DeleteSnapshot. Volume = '" + volume + "'");

                object snapshotAsObj = null;
                lock (_externalSnapshots)
                {
                    snapshotAsObj = _externalSnapshots[volume];
                }

                if (snapshotAsObj == null)
                {
                    LanriVo.SysLog.Log(LanriVo.TypeLog.VSBackup,
                        "DeleteSnapshot. Snapshot doesn't exist for the givven volume.");

                    snapshotDevice = string.Empty;
                    rez = false;
                }
                else
                {
                    snapshot = (Snapshot)snapshotAsObj;

                    snapshotDevice = snapshot.DeviceName;

                    LanriVo.SysLog.Log(LanriVo.TypeLog.VSBackup, 
                        "DeleteSnapshot. Snapshot device name = '" + snapshotDevice + "'");

                    // The entry is removed even when Delete returns false, so a failed delete
                    // can't be retried through this instance.
                    rez = snapshot.Delete();

                    lock (_externalSnapshots)
                    {
                        LanriVo.SysLog.Log(LanriVo.TypeLog.VSBackup, 
                            "DeleteSnapshot. Removing snapshot from a list of snapshots.");

                        _externalSnapshots.Remove(volume);
                    }
                }
            }
            catch (Exception e)
            {
                string str = "CreateSnapshot error for " + volume;
                LanriVo.SysLog.LogError(e, str);

                snapshotDevice = string.Empty;
                rez = false;
            }
            
            // The snapshot is disposed whether or not the delete succeeded, because it has already
            // been removed from the table by this point.
            if (snapshot != null)
                snapshot.Dispose();

            return rez;
        }

        /// <summary>
        /// Returns the volume as an upper-case "X:\" key. Anything after the third character is
        /// dropped, so "d:\data" becomes "D:\". It throws ArgumentException for anything shorter
        /// than 2 characters or not in the letter, colon, backslash form. A null volume throws
        /// NullReferenceException from ToUpper.
        /// </summary>
        private string WorkOverVolumeName(string volume)
        {
            volume = volume.ToUpper();

            // we support for backslash and everything following it to appear
            // so if 4 characters is passed we inore 4th 5th and fallowing characters
            // it's just for convinience, not for a bug protection
            if (volume.Length > 3) 
            {               
                volume = volume.Substring(0, 3);
            }

            if (volume.Length != 2 && volume.Length != 3)
            {
                throw new ArgumentException();
            }

            if (volume.Length == 2)
            {
                // A bare drive such as "E:" gets a backslash appended so that its key matches
                // "E:\".
                volume = volume = volume + "\\";
            }

            if (volume[2] != '\\')
            {
                throw new ArgumentException();
            }

            if (volume[1] != ':')
            {
                throw new ArgumentException();
            }

            if (!Char.IsLetter(volume[0]))
            {
                throw new ArgumentException();
            }

            return volume;
        }

		#endregion

		#region Copy process handlers
		
		/// <summary>
		/// The event field is copied into the null check and the call separately, so a handler
		/// removed between the two could make the call null. Any such failure is caught and logged.
		/// </summary>
		void OnCopyStartInternal(string sourceName, string destinationName)
		{
			try
			{
				if (OnCopyStart != null)
					OnCopyStart(sourceName, destinationName);
			}
			catch (Exception exc)
			{
                string str = "OnCopyStartInternal exception.";
                LanriVo.SysLog.LogError(exc, str);
			}
		}

		void OnCopyProgressInternal(string sourceName, string destinationName, int transferredKB, int fileSizeKB)
		{
			try
			{
				if (OnCopyProgress != null)
					OnCopyProgress (sourceName, destinationName, transferredKB, fileSizeKB);
			}
			catch (Exception exc)
			{
                string str = "OnCopyProgress exception.";
                LanriVo.SysLog.LogError(exc, str);
			}
		}

		void OnCopyCompleteInternal(string sourceName, string destinationName, CopyResult result)
		{
			try
			{
				if (OnCopyComplete != null)
					OnCopyComplete (sourceName, destinationName, result);
			}
			catch (Exception exc)
			{
                string str = "OnCopyComplete exception.";
                LanriVo.SysLog.LogError(exc, str);
			}
		}		
	
		void OnCopyErrorInternal (string sourceName, string destinationName, CopyError errorCode, string message)
		{
			try
			{
				if (OnCopyError != null)
					OnCopyError(sourceName, destinationName, errorCode, message);
			}
			catch (Exception exc)
			{
                string str = "OnCopyError exception.";
                LanriVo.SysLog.LogError(exc, str);
			}
		}

		#endregion
	}
}
