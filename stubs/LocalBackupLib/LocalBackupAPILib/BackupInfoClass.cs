// Stand-in for BackupInfoClass of the COM library LocalBackupAPILib (the local backup engine),
// which is not part of the project: reads a backup set file's settings back.
using System;

namespace LocalBackupAPILib
{
	/// <summary>
	/// Every getter before Open (or after Close) gives ERROR_FIND_BACKUP_SET_HAS_NOT_BEEN_CALLED.
	/// </summary>
	public class BackupInfoClass
	{
		BackupSetFile set;

		public void Open(string fileName, out ErrorCode e) { set = BackupSetFile.Load(fileName, out e); }

		public void Close(out ErrorCode e)
		{
			e = set == null ? ErrorCode.ERROR_CANNOT_CLOSE_THE_SET : ErrorCode.NO_ERROR;
			set = null;
		}

		bool Opened(out ErrorCode e)
		{
			e = set == null ? ErrorCode.ERROR_FIND_BACKUP_SET_HAS_NOT_BEEN_CALLED : ErrorCode.NO_ERROR;
			return set != null;
		}

		/// <summary>Full or incremental by the set's type; Error or Warning after a last backup that failed or missed files.</summary>
		public void GetState(out BackupState state, out ErrorCode e)
		{
			state = BackupState.BackupStateFull;
			if (Opened(out e))
				state = (BackupState)Enum.Parse(typeof(BackupState),
					(set.Type == BackupType.BackupTypeIncremental ? "BackupStateIncremental" : "BackupStateFull") + set.LastResult);
		}

		public void GetRootFileSetNode(out FileSetNode root, out ErrorCode e) { root = Opened(out e) ? set.Root : null; }
		public void GetCustomExclusionFilter(out Array filter, out ErrorCode e) { filter = Opened(out e) ? (string[])set.CustomFilter.Clone() : null; }
		public void IsCustomExclusionFilterEnabled(out bool enabled, out ErrorCode e) { enabled = Opened(out e) && set.CustomFilterEnabled; }
		public void IsExcludeHidden(out bool exclude, out ErrorCode e) { exclude = Opened(out e) && set.ExcludeHidden; }
		public void IsExcludeSystem(out bool exclude, out ErrorCode e) { exclude = Opened(out e) && set.ExcludeSystem; }
		public void IsPasswordProtected(out bool isProtected, out ErrorCode e) { isProtected = Opened(out e) && set.PasswordHash != ""; }
		public void GetCompressionLevel(out CompressionLevel level, out ErrorCode e) { level = Opened(out e) ? set.Compression : CompressionLevel.CompressionLevelNormal; }
		public void IsSplittingEnabled(out bool enabled, out ErrorCode e) { enabled = Opened(out e) && set.Splitting; }
		public void GetSplittingSize(out ulong size, out ErrorCode e) { size = Opened(out e) ? set.SplittingSize : 0; }
	}
}
