// Stands in for the volume shadow copy interop of Windows XP (namespace VSS: the VSS coordinator
// COM class). No snapshot service exists here, so every call throws PlatformNotSupportedException.
using System;

namespace VSS
{
	public enum _VSS_OBJECT_TYPE
	{
		VSS_OBJECT_SNAPSHOT_SET = 2
	}

	public struct _VSS_SNAPSHOT_PROP
	{
		public string m_pwszSnapshotDeviceObject;
	}

	public interface IVssAsync
	{
		void Cancel();
		void QueryStatus(out int pHrResult, ref int pReserved);
		void Wait();
	}

	public class VSSCoordinatorClass
	{
		private const string NoService = "The volume shadow copy service is not available on this system.";

		public void StartSnapshotSet(out Guid pSnapshotSetId)
		{
			throw new PlatformNotSupportedException(NoService);
		}

		public void AddToSnapshotSet(string pwszVolumeName, Guid ProviderId, out Guid pSnapshotId)
		{
			throw new PlatformNotSupportedException(NoService);
		}

		public void AbortAllSnapshotsInProgress()
		{
			throw new PlatformNotSupportedException(NoService);
		}

		public void DeleteSnapshots(Guid SourceObjectId, _VSS_OBJECT_TYPE eSourceObjectType, int bForceDelete, out int plDeletedSnapshots, out Guid pNondeletedSnapshotID)
		{
			throw new PlatformNotSupportedException(NoService);
		}

		public void GetSnapshotProperties(Guid SnapshotId, out _VSS_SNAPSHOT_PROP pProp)
		{
			throw new PlatformNotSupportedException(NoService);
		}

		public void DoSnapshotSet(object pWriterCallback, out IVssAsync ppAsync)
		{
			throw new PlatformNotSupportedException(NoService);
		}
	}
}
