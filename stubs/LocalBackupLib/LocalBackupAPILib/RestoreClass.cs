// Stand-in for RestoreClass of the COM library LocalBackupAPILib (the local backup engine), which
// is not part of the project: restores files from a backup set's archives.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace LocalBackupAPILib
{
	/// <summary>
	/// Open takes a backup set file (the newest stored version of each file is restored) or one
	/// of its archives (that archive's files). The root node holds every stored file; the chosen
	/// items are its leaves, as in a set. The settings default to the original location, keeping
	/// files newer than the stored ones, and the stored file times, without the stored file
	/// attributes. Save restores, reporting
	/// through the events as BackupClass does.
	/// </summary>
	public class RestoreClass : ProgressEvents
	{

		BackupSetFile set;
		string archiveFile;
		readonly List<BackupEntry> entries = new List<BackupEntry>();
		readonly FileSetNodeClass root = new FileSetNodeClass();
		OverwriteMode overwriteMode = OverwriteMode.OverwriteModeOlder;
		string password;
		bool originalLocation = true;
		string customLocation;
		bool currentDateAndTime;
		bool fileSystemPrivileges;

		public void Open(string fileName, ref ErrorCode e)
		{
			entries.Clear();
			root.Children.Clear();
			set = null;
			archiveFile = null;
			string archive = fileName != null && fileName.EndsWith(".001") ? fileName.Substring(0, fileName.Length - 4) : fileName;
			if (IsArchive(fileName))
			{
				using (ZipArchive zip = BackupSetFile.OpenArchive(archive))
					foreach (ZipArchiveEntry item in zip.Entries)
						entries.Add(new BackupEntry { Path = BackupSetFile.PathOfEntry(item.FullName), Time = item.LastWriteTime.UtcTicks, Size = item.Length });
				e = ErrorCode.NO_ERROR;
			}
			else
			{
				set = BackupSetFile.Load(fileName, out e);
				if (set == null)
					return;
				entries.AddRange(set.Files.Values);
			}
			archiveFile = archive;
			foreach (BackupEntry entry in entries)
				root.AddPath(entry.Path, FileSetNodeType.FileSetNodeType_File);
			// Every file comes chosen; the flags mark what a caller picks.
			ClearSelected(root);
		}

		static bool IsArchive(string fileName)
		{
			if (fileName == null || !File.Exists(fileName))
				return false;
			byte[] head = new byte[2];
			using (FileStream stream = File.OpenRead(fileName))
				stream.Read(head, 0, 2);
			return head[0] == 'P' && head[1] == 'K';
		}

		static void ClearSelected(FileSetNodeClass node)
		{
			node.Selected = false;
			foreach (FileSetNodeClass child in node.Children)
				ClearSelected(child);
		}

		public void GetRootFileSetNode(ref FileSetNode rootNode, ref ErrorCode e)
		{
			rootNode = root;
			e = archiveFile == null ? ErrorCode.ERROR_FIND_BACKUP_SET_HAS_NOT_BEEN_CALLED : ErrorCode.NO_ERROR;
		}

		public void set_OverwriteMode(ref ErrorCode e, OverwriteMode mode) { overwriteMode = mode; e = ErrorCode.NO_ERROR; }
		public void set_Password(ref ErrorCode e, string value) { password = value; e = ErrorCode.NO_ERROR; }
		public void set_OriginalLocation(ref ErrorCode e, bool value) { originalLocation = value; e = ErrorCode.NO_ERROR; }
		public void set_CustomLocation(ref ErrorCode e, string value) { customLocation = value; e = ErrorCode.NO_ERROR; }
		public void set_CurrentDateAndTime(ref ErrorCode e, bool value) { currentDateAndTime = value; e = ErrorCode.NO_ERROR; }
		public void set_FileSystemPrivileges(ref ErrorCode e, bool value) { fileSystemPrivileges = value; e = ErrorCode.NO_ERROR; }

		/// <summary>
		/// Restores the chosen files: to their own paths, or below the custom location under their
		/// whole path ("C:\Data\a.txt" into "D:\Restore" gives "D:\Restore\C\Data\a.txt").
		/// </summary>
		public void Save(ref ErrorCode e)
		{
			if (archiveFile == null)
			{
				e = ErrorCode.ERROR_FIND_BACKUP_SET_HAS_NOT_BEEN_CALLED;
				return;
			}
			if (set != null && set.PasswordHash != "" && BackupSetFile.Hash(password) != set.PasswordHash)
			{
				e = ErrorCode.ERROR_INCORRECT_PASSWORD;
				return;
			}
			if (!originalLocation && String.IsNullOrEmpty(customLocation))
			{
				e = ErrorCode.ERROR_INVALID_PARAMETER_VALUE;
				return;
			}
			List<BackupEntry> chosen = entries.FindAll(delegate(BackupEntry entry) { return root.Covers(entry.Path); });
			if (chosen.Count == 0)
			{
				e = ErrorCode.ERROR_NO_OBJECTS_WERE_FOUND;
				return;
			}
			chosen.Sort(delegate(BackupEntry a, BackupEntry b) { return a.Part.CompareTo(b.Part); });
			e = ErrorCode.NO_ERROR;
			Progress(0, (uint)chosen.Count, true, archiveFile);
			ZipArchive zip = null;
			try
			{
				for (int i = 0; i < chosen.Count; i++)
				{
					if (Cancelled())
					{
						e = ErrorCode.ERROR_OPERATION_IS_ABORTED_BY_USER;
						return;
					}
					BackupEntry entry = chosen[i];
					if (zip == null || (i > 0 && chosen[i - 1].Part != entry.Part))
					{
						if (zip != null)
							zip.Dispose();
						zip = BackupSetFile.OpenArchive(set == null ? archiveFile : set.PartPath(entry.Part));
						if (zip == null)
						{
							e = ErrorCode.ERROR_CANNOT_OPEN_BACKUP_SET_OR_PART;
							return;
						}
					}
					Progress((uint)i + 1, (uint)chosen.Count, false, entry.Path);
					Extract(zip, entry);
				}
			}
			finally
			{
				if (zip != null)
					zip.Dispose();
			}
		}

		void Extract(ZipArchive zip, BackupEntry entry)
		{
			string name = BackupSetFile.EntryName(entry.Path);
			string target = originalLocation ? entry.Path : Path.Combine(customLocation, name.Replace(":", "").Replace('/', Path.DirectorySeparatorChar));
			try
			{
				if (File.Exists(target) && (overwriteMode == OverwriteMode.OverwriteModeNone || overwriteMode == OverwriteMode.OverwriteModePrompt ||
					(overwriteMode == OverwriteMode.OverwriteModeOlder && File.GetLastWriteTimeUtc(target).Ticks >= entry.Time)))
					return;
				ZipArchiveEntry item = zip.GetEntry(name);
				if (item == null)
					throw new FileNotFoundException(null, entry.Path);
				Directory.CreateDirectory(Path.GetDirectoryName(target));
				using (Stream source = item.Open())
				using (FileStream stream = File.Create(target))
					source.CopyTo(stream);
				if (!currentDateAndTime)
					File.SetLastWriteTimeUtc(target, new DateTime(entry.Time, DateTimeKind.Utc));
				// the file's access attributes as stored (read-only, hidden, ...)
				if (fileSystemPrivileges)
					File.SetAttributes(target, (FileAttributes)item.ExternalAttributes);
			}
			catch (Exception ex)
			{
				if (!(ex is IOException || ex is UnauthorizedAccessException))
					throw;
				Failed(ex, entry.Path);
			}
		}
	}
}
