// Stand-in for BackupClass of the COM library LocalBackupAPILib (the local backup engine), which
// is not part of the project: runs a backup of a backup set file into a zip archive.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Threading;

namespace LocalBackupAPILib
{
	/// <summary>
	/// Backup runs on the caller's thread and reports through the events: OnProgress first with
	/// vbInitProgress true and the count, then once per file; OnFailedProgress with a Win32 error
	/// code for each file it could not read (the backup goes on); IsCancelled is asked before each
	/// file.
	/// </summary>
	public class BackupClass : ProgressEvents
	{

		/// <summary>
		/// Backs the set up into a new archive, whose path comes back in backupFile. BackupTypeFull
		/// stores every file (part 1, older parts go); BackupTypeIncremental only the files new or
		/// changed since the set's last backup (a full one when there was none); DIFFERENTIAL
		/// follows the set's own type. A cancel leaves the set as it was
		/// (ERROR_OPERATION_IS_ABORTED_BY_USER).
		/// </summary>
		public void Backup(string backupSetFile, BackupType type, ref string backupFile, ref ErrorCode e)
		{
			backupFile = null;
			BackupSetFile set = BackupSetFile.Load(backupSetFile, out e);
			if (set == null)
				return;
			if (set.Root.Children.Count == 0)
			{
				e = ErrorCode.ERROR_FILESET_IS_EMPTY;
				return;
			}
			if (type == BackupType.DIFFERENTIAL)
				type = set.Type;
			bool full = type == BackupType.BackupTypeFull || set.Parts == 0;
			int part = full ? 1 : set.Parts + 1;
			string archive = set.PartPath(part);
			string temp = archive + ".tmp";
			int failed = 0;
			System.Threading.ThreadPriority oldPriority = Thread.CurrentThread.Priority;
			// Idle, Low, Normal, High are Lowest, BelowNormal, Normal, AboveNormal in the same order.
			Thread.CurrentThread.Priority = (System.Threading.ThreadPriority)((int)set.Priority);
			try
			{
				List<FileInfo> files = set.CollectFiles(delegate(Exception ex, string item)
				{
					failed++;
					Failed(ex, item);
				});
				if (!full)
					files = files.FindAll(delegate(FileInfo file)
					{
						BackupEntry old;
						return !set.Files.TryGetValue(file.FullName, out old) || old.Time != file.LastWriteTimeUtc.Ticks || old.Size != file.Length;
					});
				List<BackupEntry> written = new List<BackupEntry>();
				Progress(0, (uint)files.Count, true, set.FileName);
				using (ZipArchive zip = ZipFile.Open(temp, ZipArchiveMode.Create))
					for (int i = 0; i < files.Count; i++)
					{
						if (Cancelled())
						{
							e = ErrorCode.ERROR_OPERATION_IS_ABORTED_BY_USER;
							break;
						}
						FileInfo file = files[i];
						Progress((uint)i + 1, (uint)files.Count, false, file.FullName);
						if (Store(zip, file, set.Compression))
							written.Add(new BackupEntry { Path = file.FullName, Time = file.LastWriteTimeUtc.Ticks, Size = file.Length, Part = part });
						else
							failed++;
					}
				if (e == ErrorCode.ERROR_OPERATION_IS_ABORTED_BY_USER)
				{
					File.Delete(temp);
					return;
				}
				if (full)
				{
					set.DeleteParts(1);
					set.Files.Clear();
				}
				foreach (string stale in BackupSetFile.ArchivePieces(archive, true))
					File.Delete(stale);
				File.Move(temp, archive);
				backupFile = archive;
				if (set.Splitting && set.SplittingSize > 0 && (ulong)new FileInfo(archive).Length > set.SplittingSize)
				{
					BackupSetFile.SplitArchive(archive, set.SplittingSize);
					backupFile = archive + ".001";
				}
				foreach (BackupEntry entry in written)
					set.Files[entry.Path] = entry;
				set.Parts = part;
				set.LastResult = failed > 0 ? "Warning" : "";
				set.Save(set.FileName);
			}
			catch (Exception ex)
			{
				if (!(ex is IOException || ex is UnauthorizedAccessException))
					throw;
				e = ErrorCode.ERROR_GENERAL_ERROR;
				Failed(ex, archive);
				File.Delete(temp);
				set.LastResult = "Error";
				try { set.Save(set.FileName); } catch (IOException) { } catch (UnauthorizedAccessException) { }
			}
			finally
			{
				Thread.CurrentThread.Priority = oldPriority;
			}
		}

		bool Store(ZipArchive zip, FileInfo file, CompressionLevel level)
		{
			try
			{
				using (FileStream source = file.OpenRead())
				{
					ZipArchiveEntry entry = zip.CreateEntry(BackupSetFile.EntryName(file.FullName),
						level == CompressionLevel.CompressionLevelNoCompression ? System.IO.Compression.CompressionLevel.NoCompression :
						level == CompressionLevel.CompressionLevelLow ? System.IO.Compression.CompressionLevel.Fastest : System.IO.Compression.CompressionLevel.Optimal);
					if (file.LastWriteTime.Year >= 1980 && file.LastWriteTime.Year < 2108)
						entry.LastWriteTime = file.LastWriteTime;
					entry.ExternalAttributes = (int)file.Attributes;
					using (Stream target = entry.Open())
						source.CopyTo(target);
				}
				return true;
			}
			catch (Exception ex)
			{
				if (!(ex is IOException || ex is UnauthorizedAccessException))
					throw;
				Failed(ex, file.FullName);
				return false;
			}
		}
	}
}
