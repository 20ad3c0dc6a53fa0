// Stands in for the volume shadow copy interop of Windows Vista (namespace VSBackupVista: the
// CVSBackup COM class). No snapshot service exists here, so every call throws
// PlatformNotSupportedException.
using System;

namespace VSBackupVista
{
	public class CVSBackupClass
	{
		private const string NoService = "The volume shadow copy service is not available on this system.";

		public void CreateVolumeSnapshot(string volumeName, out Guid snapshotSetId, out Guid snapshotId)
		{
			throw new PlatformNotSupportedException(NoService);
		}

		public void DeleteSnapshots(Guid snapshotSetId)
		{
			throw new PlatformNotSupportedException(NoService);
		}

		public string GetSnapshotDeviceName(Guid snapshotId)
		{
			throw new PlatformNotSupportedException(NoService);
		}
	}
}
