// Stand-in for CreateBackupSet / CreateBackupSetClass of the COM library LocalBackupAPILib (the
// local backup engine), which is not part of the project: makes and edits backup set files.
using System;

namespace LocalBackupAPILib
{
	public interface CreateBackupSet
	{
		void GetRootFileSetNode(ref FileSetNode root, ref ErrorCode e);
		void SetCompressionLevel(CompressionLevel level, ref ErrorCode e);
		void SetThreadPriority(ThreadPriority priority, ref ErrorCode e);
		void EnableSplitting(bool enable, ref ErrorCode e);
		void SetSlpittingSize(ulong size, ref ErrorCode e);
		void EnablePasswordProtection(bool enable, string password, ref ErrorCode e);
		void SetExcludeHidden(bool exclude, ref ErrorCode e);
		void SetExcludeSystem(bool exclude, ref ErrorCode e);
		void EnableCustomExclusionFilter(bool enable, ref ErrorCode e);
		void SetCustomExclusionFilter(string[] filter, ref ErrorCode e);
		/// <summary>Writes a new set file (an older set of that name goes, with its archives).</summary>
		void CreateBackupSet(string fileName, BackupType type, ref ErrorCode e);
	}

	/// <summary>
	/// A new object holds an empty set with the default settings; Open loads a set file for editing
	/// and SaveBackupSet writes it back.
	/// </summary>
	public class CreateBackupSetClass : CreateBackupSet
	{
		BackupSetFile set = new BackupSetFile();
		string openedFile;

		public void Open(string fileName, out ErrorCode e)
		{
			BackupSetFile loaded = BackupSetFile.Load(fileName, out e);
			if (loaded == null)
				return;
			set = loaded;
			openedFile = loaded.FileName;
		}

		public void GetRootFileSetNode(out FileSetNode root, out ErrorCode e) { root = set.Root; e = ErrorCode.NO_ERROR; }
		public void SetCompressionLevel(CompressionLevel level, out ErrorCode e) { set.Compression = level; e = ErrorCode.NO_ERROR; }
		public void SetThreadPriority(ThreadPriority priority, out ErrorCode e) { set.Priority = priority; e = ErrorCode.NO_ERROR; }
		public void EnableSplitting(bool enable, out ErrorCode e) { set.Splitting = enable; e = ErrorCode.NO_ERROR; }
		public void SetSlpittingSize(ulong size, out ErrorCode e) { set.SplittingSize = size; e = ErrorCode.NO_ERROR; }
		public void SetExcludeHidden(bool exclude, out ErrorCode e) { set.ExcludeHidden = exclude; e = ErrorCode.NO_ERROR; }
		public void SetExcludeSystem(bool exclude, out ErrorCode e) { set.ExcludeSystem = exclude; e = ErrorCode.NO_ERROR; }
		public void EnableCustomExclusionFilter(bool enable, out ErrorCode e) { set.CustomFilterEnabled = enable; e = ErrorCode.NO_ERROR; }

		public void SetCustomExclusionFilter(string[] filter, out ErrorCode e)
		{
			set.CustomFilter = filter == null ? new string[0] : filter;
			e = ErrorCode.NO_ERROR;
		}

		public void EnablePasswordProtection(bool enable, string password, out ErrorCode e)
		{
			if (enable && String.IsNullOrEmpty(password))
			{
				e = ErrorCode.ERROR_PASSWORD_CANNOT_BE_EMPTY;
				return;
			}
			set.PasswordHash = enable ? BackupSetFile.Hash(password) : "";
			e = ErrorCode.NO_ERROR;
		}

		/// <summary>
		/// Writes the opened set back to its file, which is the file name handed back. DIFFERENTIAL
		/// keeps the set's backup type.
		/// </summary>
		public void SaveBackupSet(BackupType type, out string newFileName, out ErrorCode e)
		{
			newFileName = null;
			if (openedFile == null)
			{
				e = ErrorCode.ERROR_BACKUP_SET_IS_NOT_OPENED_FOR_EDITING;
				return;
			}
			if (type != BackupType.DIFFERENTIAL)
				set.Type = type;
			e = Write(openedFile);
			if (e == ErrorCode.NO_ERROR)
				newFileName = openedFile;
		}

		public void CreateBackupSet(string fileName, BackupType type, out ErrorCode e)
		{
			if (String.IsNullOrEmpty(fileName) || type == BackupType.DIFFERENTIAL)
			{
				e = ErrorCode.ERROR_INVALID_PARAMETER_VALUE;
				return;
			}
			ErrorCode old;
			BackupSetFile previous = BackupSetFile.Load(fileName, out old);
			if (previous != null)
				previous.DeleteParts(1);
			set.Type = type;
			set.Parts = 0;
			set.LastResult = "";
			set.Files.Clear();
			e = Write(fileName);
		}

		ErrorCode Write(string fileName)
		{
			if (set.Root.Children.Count == 0)
				return ErrorCode.ERROR_FILESET_IS_EMPTY;
			try
			{
				set.Save(fileName);
			}
			catch (Exception ex)
			{
				if (ex is UnauthorizedAccessException || ex is System.IO.IOException || ex is ArgumentException || ex is NotSupportedException)
					return ErrorCode.ERROR_CANNOT_CREATE_A_BACKUP_SET;
				throw;
			}
			return ErrorCode.NO_ERROR;
		}

		void CreateBackupSet.GetRootFileSetNode(ref FileSetNode root, ref ErrorCode e) { GetRootFileSetNode(out root, out e); }
		void CreateBackupSet.SetCompressionLevel(CompressionLevel level, ref ErrorCode e) { SetCompressionLevel(level, out e); }
		void CreateBackupSet.SetThreadPriority(ThreadPriority priority, ref ErrorCode e) { SetThreadPriority(priority, out e); }
		void CreateBackupSet.EnableSplitting(bool enable, ref ErrorCode e) { EnableSplitting(enable, out e); }
		void CreateBackupSet.SetSlpittingSize(ulong size, ref ErrorCode e) { SetSlpittingSize(size, out e); }
		void CreateBackupSet.EnablePasswordProtection(bool enable, string password, ref ErrorCode e) { EnablePasswordProtection(enable, password, out e); }
		void CreateBackupSet.SetExcludeHidden(bool exclude, ref ErrorCode e) { SetExcludeHidden(exclude, out e); }
		void CreateBackupSet.SetExcludeSystem(bool exclude, ref ErrorCode e) { SetExcludeSystem(exclude, out e); }
		void CreateBackupSet.EnableCustomExclusionFilter(bool enable, ref ErrorCode e) { EnableCustomExclusionFilter(enable, out e); }
		void CreateBackupSet.SetCustomExclusionFilter(string[] filter, ref ErrorCode e) { SetCustomExclusionFilter(filter, out e); }
		void CreateBackupSet.CreateBackupSet(string fileName, BackupType type, ref ErrorCode e) { CreateBackupSet(fileName, type, out e); }
	}
}
