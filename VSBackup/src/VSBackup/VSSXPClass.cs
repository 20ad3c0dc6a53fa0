/*
 * Adapts the XP shadow-copy coordinator to IVSS with the same pattern as the 2003 wrapper:
 * forward, log any exception via SysLog, return false or an empty string. StartSnapshotSet caches
 * the new set id for AddToSnapshotSet, and DoSnapshotSet hands back an AsyncXP adapter that
 * callers query and wait on.
 */
using System;
using System.Runtime.InteropServices;

namespace VSBackup
{
    public class VSSXPClass : IVSS
    {
        private VSS.VSSCoordinatorClass _vss = new VSS.VSSCoordinatorClass();

        /// <summary>
        /// Remembers the id from the last StartSnapshotSet; AddToSnapshotSet returns it because the
        /// XP coordinator reports only the snapshot id.
        /// </summary>
        private Guid _snapshotSetId = Guid.Empty;

		#region IVSS Members

		public bool StartSnapshotSet(out Guid pSnapshotSetId)
		{
            pSnapshotSetId = Guid.Empty;

			try
			{
                _vss.StartSnapshotSet(out pSnapshotSetId);
                _snapshotSetId = pSnapshotSetId;

				return true;
			}
			catch (Exception e)
			{
				LanriVo.SysLog.LogError(e, "Error in VSSXPClass::StartSnapshotSet() function");
				return false;
			}
		}

		public bool AddToSnapshotSet(string pwszVolumeName, Guid ProviderId, out Guid pSnapshotSetId, out Guid pSnapshotId)
		{
			// Both outs are set before the try so the catch path can return without assigning
			// them.
			pSnapshotSetId = Guid.Empty;
			pSnapshotId = Guid.Empty;

			try
			{
				_vss.AddToSnapshotSet(pwszVolumeName, ProviderId, out pSnapshotId);
                pSnapshotSetId = _snapshotSetId;

				return true;
			}
			catch (Exception e)
			{
				LanriVo.SysLog.LogError(e, "Error in VSSXPClass::AddToSnapshotSet() function");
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
				LanriVo.SysLog.LogError(e, "Error in VSSXPClass::AbortAllSnapshotsInProgress() function");
				return false;
			}
		}

		public bool DeleteSnapshots(Guid SourceObjectId)
		{
			try
			{
				int deletedSnapshots = new int();
                Guid failedObjId = Guid.Empty;

				// The id is treated as a snapshot-set id; the call succeeds only if no failed
				// object id comes back.
				_vss.DeleteSnapshots(SourceObjectId, VSS._VSS_OBJECT_TYPE.VSS_OBJECT_SNAPSHOT_SET, 1, out deletedSnapshots, out failedObjId);

				return (failedObjId == Guid.Empty);
			}
			catch (Exception e)
			{
				LanriVo.SysLog.LogError(e, "Error in VSSXPClass::DeleteSnapshots() function");
				return false;
			}
		}

		public string GetSnapshotDeviceName(Guid oSnapShotID)
		{
			try
			{
				VSS._VSS_SNAPSHOT_PROP snap = new VSS._VSS_SNAPSHOT_PROP();

				_vss.GetSnapshotProperties(oSnapShotID, out snap);
				// Only the device object name is used from the property structure; failures yield
				// an empty string.
				return snap.m_pwszSnapshotDeviceObject;
			}
			catch (Exception e)
			{
				LanriVo.SysLog.LogError(e, "Error in VSSXPClass::GetSnapshotDeviceName() function");
				return string.Empty;
			}
		}

		public bool DoSnapshotSet(out IVssAsync ppAsync)
		{
			ppAsync = null;
			VSS.IVssAsync async = null;

			try
			{
				_vss.DoSnapshotSet(null, out async);

				// Only reached when DoSnapshotSet did not throw; otherwise ppAsync stays null.
				ppAsync = new AsyncXP(async);

				return true;
			}
			catch (Exception e)
			{
				LanriVo.SysLog.LogError(e, "Error in VSSXPClass::DoSnapshotSet() function");
				return false;
			}
		}

		#endregion

        #region Inner class for Async (check VSS XP API for this function and class)

        private class AsyncXP : IVssAsync
        {
            private VSS.IVssAsync _asunc;

            public AsyncXP(VSS.IVssAsync asunc) 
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
                // The XP wait is called without arguments, so dwMilliseconds has no effect here.
                _asunc.Wait();
            }

            #endregion
        }

        #endregion
    }
}
