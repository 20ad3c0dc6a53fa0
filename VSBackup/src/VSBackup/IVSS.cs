/*
 * Common shadow-copy steps for the XP, 2003 and Vista wrappers, reporting failure as false or an
 * empty string; XP and 2003 need StartSnapshotSet before AddToSnapshotSet.
 */
using System;
using System.Runtime.InteropServices;

namespace VSBackup
{
	/// <summary>
	/// Summary description for IVSS.
	/// </summary>
	public interface IVSS
	{
		bool StartSnapshotSet(out Guid pSnapshotSetId);
		bool AddToSnapshotSet(string pwszVolumeName, Guid ProviderId, out Guid pSnapshotSetId, out Guid pSnapshotId);
		bool AbortAllSnapshotsInProgress();
		bool DeleteSnapshots(Guid SourceObjectId);
		string GetSnapshotDeviceName(Guid oSnapShotID);
		bool DoSnapshotSet(out IVssAsync ppAsync);
	}
}
