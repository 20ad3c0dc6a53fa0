/*
 * Adapts the 2003 shadow-copy coordinator to IVSS: each step forwards to the coordinator, logs any
 * exception through SysLog and reports failure as false or an empty string instead of throwing.
 * The snapshot-set id from StartSnapshotSet is cached so AddToSnapshotSet can return it, and
 * DoSnapshotSet wraps the coordinator's async object so callers wait on it through the shared
 * IVssAsync.
 */
using System;
using System.Runtime.InteropServices;

namespace VSBackup
{
    public class VSS2003Class : IVSS
    {
        private VSS2003.VSSCoordinatorClass _vss = new VSS2003.VSSCoordinatorClass();

        /// <summary>
        /// Set by StartSnapshotSet and echoed by AddToSnapshotSet; stays Guid.Empty until a set is
        /// started.
        /// </summary>
        private Guid _snapshotSetId = Guid.Empty;

		#region IVSS Members

		public bool StartSnapshotSet(out Guid pSnapshotSetId)
		{
            // Assigned before the try because an out parameter must be set on every path,
            // including the catch.
            pSnapshotSetId = Guid.Empty;

			try
			{
                _vss.StartSnapshotSet(out pSnapshotSetId);
                _snapshotSetId = pSnapshotSetId;

				return true;
			}
			catch (Exception e)
			{
				LanriVo.SysLog.LogError(e, "Error in VSS2003Class::StartSnapshotSet() function");
				return false;
			}
		}

		public bool AddToSnapshotSet(string pwszVolumeName, Guid ProviderId, out Guid pSnapshotSetId, out Guid pSnapshotId)
		{
			pSnapshotSetId = Guid.Empty;
			pSnapshotId = Guid.Empty;

			try
			{
				// The coordinator returns only the snapshot id, so the set id comes from the
				// cached field.
				_vss.AddToSnapshotSet(pwszVolumeName, ProviderId, out pSnapshotId);
                pSnapshotSetId = _snapshotSetId;

				return true;
			}
			catch (Exception e)
			{
				LanriVo.SysLog.LogError(e, "Error in VSS2003Class::AddToSnapshotSet() function");
				return false;
			}
		}

		public bool AbortAllSnapshotsInProgress()
		{
			try
			{
				_vss.AbortAllSnapshotsInProgress();

				return true;
			}
			catch (Exception e)
			{
				LanriVo.SysLog.LogError(e, "Error in VSS2003Class::AbortAllSnapshotsInProgress() function");
				return false;
			}
		}

		public bool DeleteSnapshots(Guid SourceObjectId)
		{
			int deletedSnapshots = new int();

			try
			{
                Guid failedObjId = Guid.Empty;

				// SourceObjectId is treated as a snapshot-set id because of the object type passed
				// here.
				_vss.DeleteSnapshots(SourceObjectId, VSS2003._VSS_OBJECT_TYPE.VSS_OBJECT_SNAPSHOT_SET, 1, out deletedSnapshots, out failedObjId);

				// Success means no failing object was reported, whatever deletedSnapshots holds.
				return (failedObjId == Guid.Empty);
			}
			catch (Exception e)
			{
				LanriVo.SysLog.LogError(e, "Error in VSS2003Class::DeleteSnapshots() function");
				return false;
			}
		}

		public string GetSnapshotDeviceName(Guid oSnapShotID)
		{
			VSS2003._VSS_SNAPSHOT_PROP snap = new VSS2003._VSS_SNAPSHOT_PROP();

			try
			{
				_vss.GetSnapshotProperties(oSnapShotID, out snap);
				// On failure the caller gets an empty string, not null.
				return snap.m_pwszSnapshotDeviceObject;
			}
			catch (Exception e)
			{
				LanriVo.SysLog.LogError(e, "Error in VSS2003Class::GetSnapshotDeviceName() function");
				return string.Empty;
			}
		}

		public bool DoSnapshotSet(out IVssAsync ppAsync)
		{
			ppAsync = null;
			VSS2003.IVssAsync async = null;

			try
			{
				_vss.DoSnapshotSet(null, out async);

				// Wrapping hides the version-specific async type behind IVssAsync.
				ppAsync = new Async2003(async);

				return true;
			}
			catch (Exception e)
			{
				LanriVo.SysLog.LogError(e, "Error in VSS2003Class::DoSnapshotSet() function");
				
				return false;
			}
		}

		#endregion

        #region Inner class for Async (check VSS 2003 API for this function and class)

        /// <summary>
        /// Forwards each call unchanged to the coordinator's async object, including the wait
        /// timeout.
        /// </summary>
        private class Async2003 : IVssAsync
        {
            private VSS2003.IVssAsync _asunc;

            public Async2003(VSS2003.IVssAsync asunc) 
            {
                _asunc = asunc;
            }

            #region IVssAsync Members

            public void Cancel()
            {
                _asunc.Cancel();
            }

            public void QueryStatus(out int pHrResult, ref int pReserved)
            {
                _asunc.QueryStatus(out pHrResult, ref pReserved);
            }

            public void Wait(uint dwMilliseconds)
            {
                _asunc.Wait(dwMilliseconds);
            }

            #endregion
        }

        #endregion
    }
}
