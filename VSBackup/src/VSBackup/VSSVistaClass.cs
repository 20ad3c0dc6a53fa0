/*
 * Adapts a Vista helper to IVSS, where a single call both creates the snapshot and yields its ids.
 * StartSnapshotSet, AbortAllSnapshotsInProgress and DoSnapshotSet do no work and report success,
 * so all real work happens in AddToSnapshotSet, which must precede DeleteSnapshots and
 * GetSnapshotDeviceName.
 */
using System;
using System.Runtime.InteropServices;

namespace VSBackup
{
	/// <summary>
	/// Summary description for VSSVista.
	/// </summary>
	public class VSSVistaClass : IVSS
	{
		public VSSVistaClass()
		{
		}

		/// <summary>
		/// Created lazily by the first AddToSnapshotSet; until then it is null, so DeleteSnapshots
		/// returns false and GetSnapshotDeviceName returns an empty string after logging the
		/// exception.
		/// </summary>
		private VSBackupVista.CVSBackupClass _vss = null;

		#region IVSS Members

		public bool StartSnapshotSet(out Guid pSnapshotSetId)
		{
			pSnapshotSetId=Guid.Empty;
			return true;
		}

		public bool AddToSnapshotSet(string pwszVolumeName, Guid ProviderId, out Guid pSnapshotSetId, out Guid pSnapshotId)
		{
			
			pSnapshotId = Guid.Empty;
			pSnapshotSetId=Guid.Empty;

			try
			{
				if (_vss == null)
					_vss = new VSBackupVista.CVSBackupClass();
				
				_vss.CreateVolumeSnapshot( pwszVolumeName, out pSnapshotSetId, out pSnapshotId ); 

				return true;
			}
			catch (Exception e)
			{
				LanriVo.SysLog.LogError(e, "Error in VSSVistaClass::AddToSnapshotSet() function");
				return false;
			}
		}

		public bool AbortAllSnapshotsInProgress()
		{
			return true;
		}

		public bool DeleteSnapshots(Guid SourceObjectId)
		{
			try
			{
				_vss.DeleteSnapshots(SourceObjectId);

				return true;
			}
			catch (Exception e)
			{
				LanriVo.SysLog.LogError(e, "Error in VSSVistaClass::AddToSnapshotSet() function");
				return false;
			}
		}

		public string GetSnapshotDeviceName(Guid oSnapShotID)
		{
			string deviceName = string.Empty;

			try
			{
				deviceName = _vss.GetSnapshotDeviceName(oSnapShotID);	 
			
			}
			catch (Exception e)
			{
				LanriVo.SysLog.LogError(e, "Error in VSSVistaClass::GetSnapshotDeviceName() function");
			}
			return deviceName;
		}

		public bool DoSnapshotSet(out IVssAsync ppAsync)
		{
			// Returns an object reporting completion at once, since the snapshot already exists
			// after AddToSnapshotSet.
			ppAsync = new AsyncVista(null);
			return true;
		}

		#endregion
		
		#region Inner class AsyncVista

		private class AsyncVista : IVssAsync
		{
			public AsyncVista( VSS.IVssAsync asunc) 
			{
			}

			#region IVssAsync Members
			
			const uint VSS_S_ASYNC_FINISHED = 0x0004230A;
			
			public void Cancel()
			{
			}

			public void QueryStatus(out int pHrResult, ref int pReserved)
			{
				// pReserved is left unchanged; the status is always the finished code.
				pHrResult = (int)VSS_S_ASYNC_FINISHED;
			}

			public void Wait(uint dwMilliseconds)
			{
			}

			#endregion
		}        
		#endregion		
	}
}
