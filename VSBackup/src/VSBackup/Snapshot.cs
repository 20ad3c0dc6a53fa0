/*
 * Creates and removes a single volume shadow copy through the IVSS implementation chosen for the
 * running Windows version. MakeNewSnapshot first aborts any snapshots in progress and then builds
 * a one-volume snapshot set. It polls the asynchronous status until it stops reporting pending,
 * and records the set id, snapshot id and device name for later use. Delete removes the set
 * recorded by the last successful creation. Pause and Resume only hold the polling loop, and every
 * failure is logged and turned into false or an empty string.
 */
using System;
using LanriVo;

namespace VSBackup
{
    public class Snapshot
    {
        #region const
        //Error share codes
        const uint VSS_E_BAD_STATE = 0x80042301U;
        const uint VSS_E_PROVIDER_ALREADY_REGISTERED = 0x80042303U;
        const uint VSS_E_PROVIDER_NOT_REGISTERED = 0x80042304U;
        const uint VSS_E_PROVIDER_VETO = 0x80042306U;
        const uint VSS_E_PROVIDER_IN_USE = 0x80042307U;
        const uint VSS_E_OBJECT_NOT_FOUND = 0x80042308U;

        /// <summary>
        /// Status values compared against the result of IVssAsync.QueryStatus in the polling loop.
        /// </summary>
        const uint VSS_S_ASYNC_PENDING = 271113U;
        const uint VSS_S_ASYNC_FINISHED = 271114U;
        const uint VSS_S_ASYNC_CANCELLED = 271115U;


        const uint VSS_E_VOLUME_NOT_SUPPORTED = 0x8004230CU;
        const uint VSS_E_VOLUME_NOT_SUPPORTED_BY_PROVIDER = 0x8004230EU;
        const uint VSS_E_OBJECT_ALREADY_EXISTS = 0x8004230DU;
        const uint VSS_E_UNEXPECTED_PROVIDER_ERROR = 0x8004230FU;

        const uint VSS_E_CORRUPT_XML_DOCUMENT = 0x80042310U;
        const uint VSS_E_INVALID_XML_DOCUMENT = 0x80042311U;
        const uint VSS_E_MAXIMUM_NUMBER_OF_VOLUMES_REACHED = 0x80042312U;
        const uint VSS_E_FLUSH_WRITES_TIMEOUT = 0x80042313U;
        const uint VSS_E_HOLD_WRITES_TIMEOUT = 0x80042314U;
        const uint VSS_E_UNEXPECTED_WRITER_ERROR = 0x80042315U;
        const uint VSS_E_SNAPSHOT_SET_IN_PROGRESS = 0x80042316U;

        const uint VSS_E_MAXIMUM_NUMBER_OF_SNAPSHOTS_REACHED = 0x80042317U;

        // The \"Writer Infrastructure\" Writer threw an exception during FreezeTimeout processing.
        const uint VSS_E_WRITER_INFRASTRUCTURE = 0x80042318U;
        const uint VSS_E_WRITER_NOT_RESPONDING = 0x80042319U;
        const uint VSS_E_WRITER_ALREADY_SUBSCRIBED = 0x8004231AU;
        const uint VSS_E_UNSUPPORTED_CONTEXT = 0x8004231BU;

        const uint VSS_E_VOLUME_IN_USE = 0x8004231DU;
        const uint VSS_E_MAXIMUM_DIFFAREA_ASSOCIATIONS_REACHED = 0x8004231EU;
        const uint VSS_E_INSUFFICIENT_STORAGE = 0x8004231FU;
        const uint VSS_E_NO_SNAPSHOTS_IMPORTED = 0x80042320U;
        const uint VSS_S_SOME_SNAPSHOTS_NOT_IMPORTED = 0x00042320U;
        #endregion

        /// <summary>
        /// Filled by the last MakeNewSnapshot call; Delete uses it, so before any creation it is
        /// Guid.Empty.
        /// </summary>
        private Guid _moSnapshotSetID;
        private Guid _moSnapshotID;
        private string _msDeviceName;
        private IVSS _vss = null;
        /// <summary>
        /// Set by Pause and cleared by Resume; it also resets to false at the start of each
        /// creation.
        /// </summary>
        private bool _pause = false;

        public string DeviceName
        {
            get
            { 
                return _msDeviceName;
            }            
        }


        #region public
        /// <summary>
        /// Throws NotSupportedException on any system that OSDetector reports as Unsupported, so no
        /// instance exists without an IVSS implementation.
        /// </summary>
        public Snapshot()
        {
            switch (OSDetector.GetWindowsVersion)
            {
                case OSVersion.WindowsXP:
                    _vss = new VSSXPClass();
                    break;

                case OSVersion.Windows2003Server:
                    _vss = new VSS2003Class();
                    break;

                case OSVersion.WindowsVista:
                    _vss = new VSSVistaClass();
                    break;

                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Drops the IVSS reference, then forces a collection and waits for pending finalizers so
        /// the dropped object is finalized now. Later calls find _vss null, so their exceptions are
        /// caught, logged and reported as false or an empty string.
        /// </summary>
        public void Dispose()
        {
            _vss = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();

        }

        public bool MakeNewSnapshot(string volume)
        {
            bool isSuccess = false;

            try
            {
                // Short-circuit order matters: if aborting earlier snapshots fails, no new
                // snapshot is attempted. A successful creation overwrites the stored ids that
                // Delete will use.
                if (Abort() && MakeNewSnapshot(volume, out _moSnapshotSetID, out _moSnapshotID))
                {
                    // A failure to get the device name still counts as success here; DeviceName is
                    // then an empty string.
                    _msDeviceName = GetSnapshotDeviceName(_moSnapshotID);
                    isSuccess =  true;
                }
                else
                {
                    isSuccess =  false;
                }

            }
            catch (Exception ex)
            {
                LanriVo.SysLog.LogError(ex, "Error in Snapshot::MakeNewSnapshot() function");
                isSuccess = false;
            }

            return isSuccess;
        }

        #endregion

        #region private

        private SnapshotCreateProgressEventHandler OnCreateProgressEvent;

        public event SnapshotCreateProgressEventHandler OnCreateProgress
        {
            add { OnCreateProgressEvent += value;}
            remove { OnCreateProgressEvent -= value; }
        }

        private bool MakeNewSnapshot(string volume, out Guid output_SnapShotSetID, out Guid output_SnapShotID)
        {
            bool isSuccess = false;

            output_SnapShotSetID = Guid.Empty;
            output_SnapShotID = Guid.Empty;

            try
            {
                _pause = false;

                IVssAsync asyncObj; 
                // Start, add and do run in order, and the first one that returns false stops the
                // chain. The volume is added with an empty provider id.
                if (_vss.StartSnapshotSet(out output_SnapShotSetID) &&
                   _vss.AddToSnapshotSet(volume, Guid.Empty, out output_SnapShotSetID,out output_SnapShotID) &&
                   _vss.DoSnapshotSet(out asyncObj))
                {
                    // Starting at the pending value makes the loop query the status at least once.
                    int hr = (int)VSS_S_ASYNC_PENDING;

                    // Loops while the async status reports pending; finished, cancelled or an
                    // error status ends the loop.
                    while (hr == VSS_S_ASYNC_PENDING)
                    {
                        // Holds only this polling loop; the status is not queried while paused.
                        while (_pause)
                        {
                            System.Threading.Thread.Sleep(100);
                        }

                        int reserved = 0;
                        // The second QueryStatus argument is passed unchanged to OnCreateProgress
                        // as its progress value.
                        asyncObj.QueryStatus(out  hr, ref  reserved);

                        if (OnCreateProgressEvent != null)
                            OnCreateProgressEvent(volume, reserved);

                        // The status is polled about every half second, so creation is seen as
                        // finished up to 500 ms late.
                        System.Threading.Thread.Sleep(500);
                    }

                 	// Only the finished status counts as success; a cancelled status or any error
                 	// code gives false.
                 	isSuccess = hr == VSS_S_ASYNC_FINISHED;
                }
            }
            catch (Exception ex)
            {
                LanriVo.SysLog.LogError(ex, "Error in Snapshot::MakeNewSnapshot() function");
                isSuccess = false;
            }


            return isSuccess;
        }

        private string GetSnapshotDeviceName(Guid oSnapShotID)
        {
            try
            {
                return _vss.GetSnapshotDeviceName(oSnapShotID);

            }
            catch (Exception ex)
            {
                LanriVo.SysLog.LogError(ex, "Error in Snapshot::GetSnapshotDeviceName() function");
                return string.Empty;
            }
        }

        public void Pause()
        {
            _pause = true;
        }

        public void Resume()
        {
            _pause = false;
        }

        /// <summary>
        /// Clears snapshots already in progress so the new set can be started; an exception is
        /// logged and returns false.
        /// </summary>
        private bool Abort()
        {
            try
            {
                return _vss.AbortAllSnapshotsInProgress();
            }
            catch (Exception ex)
            {
                LanriVo.SysLog.LogError(ex, "Error in Snapshot::Abort() function");
                return false;
            }
        }

        /// <summary>
        /// Deletes the set recorded by the last MakeNewSnapshot; an exception is logged together
        /// with that set id and returns false.
        /// </summary>
        public bool Delete()
        {
            try
            {
                return _vss.DeleteSnapshots(_moSnapshotSetID);
            }
            catch (Exception ex)
            {
                LanriVo.SysLog.LogError(ex, "Error in Snapshot::Delete() function for snapshot with GUID = " + _moSnapshotSetID.ToString());
                return false;
            }
        }

        #endregion
    }
}
