/*
 * Turns recovery keys into files in a folder: RecoveryService maps selected
 * "VlistPK|VersionNumber" entries to "VlistPK?DeltaPK" keys through the recovery catalogue, and
 * RecoveryProcessor consumes those keys. Run signs in once, reads the server catalogue once, then
 * recovers the keys one by one, raising start, progress, error and success events as it goes and
 * Finish at the end. RecoverStarter runs a processor on a background thread that answers every
 * overwrite question itself, then shows the user a message for the result.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Threading;
using BackupServer;
using LanriVo;
using NordaRix;
using SOSLibrary.SosClasses;

namespace SOSLibrary.Recovery
{
	/// <summary>
	/// Of these values, RecoveryProcessor raises only WS (sign-in or catalogue failure), Download
	/// and ReplaceFile.
	/// </summary>
	public enum RecoveryErrorType
	{
		General = 0,
		Unknown,
		WS,
		Download,
		Decrypt,
		Uncompress,
		Merging,
		ClearFolder,
		ReplaceFile
	}

	/// <summary>
	/// RecoveryProcessor reports only DownloadItem, once per portion read, and ReplaceItem, once
	/// per written file.
	/// </summary>
	public enum RecoveryProgressStep
	{
		WorkWS = 0,
		DownloadItem,
		DecryptItem,
		UncompressItem,
		MergingBaseIncrementItem,
		ReplaceItem
	}

	public enum RecoveryItemType
	{
		Unknown = 0,
		BaseLine,
		Increment,
		OneFile
	}

	/// <summary>
	/// How a recovery ended. Failed is FatalError under another caller's name.
	/// </summary>
	public enum RecoverResult
	{
		Successfully = 0,
		Aborted = 1,
		FatalError = 2,
		Failed = 2,
		SomeFilesFailed = 3
	}

	/// <summary>
	/// What to do with a file that already lies where a recovered file goes.
	/// </summary>
	public enum OverrideAction
	{
		Overwrite,
		OverrideAll
	}

	/// <summary>
	/// Receives the target path of a file that already exists where a recovered file goes.
	/// </summary>
	public delegate OverrideAction OverrideCallback(string fileName);

	/// <summary>
	/// Run passes the same instance to RecoveryItemStart and RecoveryItemSuccess. Only
	/// ItemProcessed changes between the two: it is the zero-based index at start and index + 1 on
	/// success.
	/// </summary>
	public class RecoveryItemEventArgs : EventArgs
	{
		public string Key;
		public string FileName;
		public int Version;
		public long Size;
		public string DesignationFolder;
		public int ItemProcessed;
		public int ItemTotal;
	}

	public class RecoveryProgressEventArgs : EventArgs
	{
		public RecoveryProgressStep Step;
		public RecoveryItemType ItemType;
		public long ByteProcessed;
		public long ByteTotal;
		public int StepProcessed;
		public int StepTotal;
	}

	public class RecoveryErrorEventArgs : EventArgs
	{
		public RecoveryErrorType ErrorType;
		public string Message;

		public RecoveryErrorEventArgs(RecoveryErrorType errorType, string message)
		{
			ErrorType = errorType;
			Message = message;
		}
	}

	public class FinishRecoverEventArgs : EventArgs
	{
		public RecoverResult Result;

		public FinishRecoverEventArgs(RecoverResult result)
		{
			Result = result;
		}
	}

	public delegate void RecoveryErrorHandler(object sender, RecoveryErrorEventArgs e);
	public delegate void RecoveryItemHandler(object sender, RecoveryItemEventArgs e);
	public delegate void RecoveryProgressHandler(object sender, RecoveryProgressEventArgs e);
	public delegate void FinishRecoverHandler(object sender, FinishRecoverEventArgs e);

	public interface IRecoveryProcessor
	{
		event RecoveryErrorHandler RecoveryError;
		event RecoveryItemHandler RecoveryItemStart;
		event RecoveryItemHandler RecoveryItemSuccess;
		event RecoveryProgressHandler RecoveryProgress;
		event FinishRecoverHandler Finish;

		/// <summary>
		/// Recovers every item and returns when all are done.
		/// </summary>
		RecoverResult Run();
	}

	/// <summary>
	/// Downloads stored versions from the server and writes them into a folder. The keys are
	/// "VlistPK?DeltaPK" (the file and the version on the server). A file is written under its name,
	/// or with its original path below the folder; one that is there already is overwritten.
	/// </summary>
	public class RecoveryProcessor : IRecoveryProcessor
	{
		/// <summary>
		/// The download is copied in 64 KB portions, and a progress event is raised after each
		/// portion.
		/// </summary>
		private const int PortionSize = 64 * 1024;

		private readonly Account _account;
		private readonly StringCollection _keys;
		private readonly string _path;
		private readonly bool _includeOriginalPath;
		private readonly OverrideCallback _overrideCallback;

		public event RecoveryErrorHandler RecoveryError;
		public event RecoveryItemHandler RecoveryItemStart;
		public event RecoveryItemHandler RecoveryItemSuccess;
		public event RecoveryProgressHandler RecoveryProgress;
		public event FinishRecoverHandler Finish;

		public RecoveryProcessor(Account account, StringCollection keys, string path, bool includeOriginalPath, OverrideCallback overrideCallback)
		{
			_account = account;
			_keys = keys;
			_path = path;
			_includeOriginalPath = includeOriginalPath;
			_overrideCallback = overrideCallback;
		}

		/// <summary>
		/// Per-item download and write failures do not throw. They are reported, counted, and
		/// decide the result. With 3 keys and 1 failure the result is SomeFilesFailed; with all 3
		/// failed it is FatalError. An empty key list gives Successfully. Any exception that
		/// reaches the catch gives FatalError. Finish is raised in both cases before returning.
		/// </summary>
		public RecoverResult Run()
		{
			RecoverResult result;
			int failed = 0;
			try
			{
				ServerStore store = ServerClient.Open();
				AccountRecord record = ServerClient.SignIn(store, _account);
				StoredVersion[] catalogue = store.GetCatalogue(record.Id);
				bool overrideAll = false;
				for (int i = 0; i < _keys.Count; i++)
				{
					if (!Recover(store, record, catalogue, _keys[i], i, ref overrideAll))
						failed++;
				}
				result = failed == 0 ? RecoverResult.Successfully
					: failed < _keys.Count ? RecoverResult.SomeFilesFailed : RecoverResult.FatalError;
			}
			catch (Exception ex)
			{
				SysLog.LogError(TypeLog.RecoverFilesFromServer, ex, "Recovery of {0} items of {1}", _keys.Count, _account.Login);
				OnRecoveryError(RecoveryErrorType.WS, ex.Message);
				result = RecoverResult.FatalError;
			}
			if (Finish != null)
				Finish(this, new FinishRecoverEventArgs(result));
			return result;
		}

		private bool Recover(ServerStore store, AccountRecord record, StoredVersion[] catalogue, string key, int index, ref bool overrideAll)
		{
			// A key must split into exactly two parts, which are compared with the ToString of
			// FileId and VersionId; "12?5" matches FileId 12 and VersionId 5. A key without "?" or
			// with extra parts finds nothing and counts as a failed item.
			string[] ids = key.Split('?');
			StoredVersion version = null;
			if (ids.Length == 2)
				version = Array.Find(catalogue, delegate(StoredVersion v) { return v.FileId.ToString() == ids[0] && v.VersionId.ToString() == ids[1]; });
			if (version == null)
			{
				OnRecoveryError(RecoveryErrorType.Download, string.Format("The server has no stored version {0}.", key));
				return false;
			}

			string target = ServerClient.Destination(_path, version.Path, _includeOriginalPath);
			RecoveryItemEventArgs item = new RecoveryItemEventArgs();
			item.Key = key;
			item.FileName = version.Path;
			item.Version = version.VersionNumber;
			item.Size = version.Size;
			item.DesignationFolder = Path.GetDirectoryName(target);
			// The index is the number of items already handled; it becomes index + 1 only once the
			// file is written.
			item.ItemProcessed = index;
			item.ItemTotal = _keys.Count;
			if (RecoveryItemStart != null)
				RecoveryItemStart(this, item);

			// The download goes to a side file, so an existing file at target is touched only
			// after the whole download has arrived; on failure the side file is deleted.
			string temp = target + ".recovering";
			try
			{
				// With the original path included, the folders below _path may not exist yet. A
				// failure here is reported as a Download error.
				Directory.CreateDirectory(item.DesignationFolder);
				using (Stream source = store.Download(record.Id, version.FileId, version.VersionId))
				using (FileStream output = new FileStream(temp, FileMode.Create))
				{
					byte[] buffer = new byte[PortionSize];
					long done = 0;
					int read;
					while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
					{
						output.Write(buffer, 0, read);
						done += read;
						OnProgress(RecoveryProgressStep.DownloadItem, done, version.Size, index, _keys.Count);
					}
				}
			}
			catch (Exception ex)
			{
				SysLog.LogError(TypeLog.RecoverFilesFromServer, ex, "Download of {0}", key);
				File.Delete(temp);
				OnRecoveryError(RecoveryErrorType.Download, ex.Message);
				return false;
			}

			try
			{
				// Either answer from the callback leads to the existing file being deleted and
				// replaced. OverrideAll only stops the callback from being asked for the later
				// items of this run.
				if (File.Exists(target))
				{
					if (!overrideAll && _overrideCallback(target) == OverrideAction.OverrideAll)
						overrideAll = true;
					File.Delete(target);
				}
				File.Move(temp, target);
				// The written file takes the stored version's file date rather than the time of
				// recovery.
				File.SetLastWriteTime(target, version.FileDate);
				OnProgress(RecoveryProgressStep.ReplaceItem, version.Size, version.Size, index + 1, _keys.Count);
			}
			catch (Exception ex)
			{
				SysLog.LogError(TypeLog.RecoverFilesFromServer, ex, "Writing of {0}", target);
				File.Delete(temp);
				OnRecoveryError(RecoveryErrorType.ReplaceFile, ex.Message);
				return false;
			}

			item.ItemProcessed = index + 1;
			if (RecoveryItemSuccess != null)
				RecoveryItemSuccess(this, item);
			return true;
		}

		/// <summary>
		/// Builds the event only when someone listens; the item type is always OneFile.
		/// </summary>
		private void OnProgress(RecoveryProgressStep step, long done, long total, int stepProcessed, int stepTotal)
		{
			if (RecoveryProgress == null)
				return;
			RecoveryProgressEventArgs args = new RecoveryProgressEventArgs();
			args.Step = step;
			args.ItemType = RecoveryItemType.OneFile;
			args.ByteProcessed = done;
			args.ByteTotal = total;
			args.StepProcessed = stepProcessed;
			args.StepTotal = stepTotal;
			RecoveryProgress(this, args);
		}

		private void OnRecoveryError(RecoveryErrorType type, string message)
		{
			if (RecoveryError != null)
				RecoveryError(this, new RecoveryErrorEventArgs(type, message));
		}
	}

	/// <summary>
	/// A wizard step that ends the wizard.
	/// </summary>
	public interface IFinishStep
	{
	}

	/// <summary>
	/// Starts a recovery for the user: it runs on a thread of its own and tells the user how it ended.
	/// </summary>
	public sealed class RecoverStarter
	{
		private RecoverStarter()
		{
		}

		/// <summary>
		/// The callback always answers OverrideAll, so existing files are replaced without asking
		/// the user. A background thread does not keep the process alive if the program closes
		/// during recovery.
		/// </summary>
		public static void RecoverFiles(Account account, StringCollection keys, string path, bool includeOriginalPath)
		{
			RecoveryProcessor processor = new RecoveryProcessor(account, keys, path, includeOriginalPath,
				delegate(string fileName) { return OverrideAction.OverrideAll; });
			Thread thread = new Thread(delegate()
			{
				string text;
				// Run returns only after every key is handled. Aborted and FatalError fall to the
				// default message, which also covers a failure of sign-in.
				switch (processor.Run())
				{
					case RecoverResult.Successfully:
						text = string.Format("{0} file(s) were recovered to {1}.", keys.Count, path);
						break;
					case RecoverResult.SomeFilesFailed:
						text = string.Format("Some of the {0} file(s) could not be recovered to {1}.", keys.Count, path);
						break;
					default:
						text = "The files could not be recovered.";
						break;
				}
				// The message has no owner because it is shown from the worker thread.
				SOSMessageBox.Show(null, text);
			});
			thread.IsBackground = true;
			thread.Start();
		}
	}

	public sealed class RecoveryService
	{
		private RecoveryService()
		{
		}

		/// <summary>
		/// The recovery keys ("VlistPK?DeltaPK") of selected versions ("VlistPK|VersionNumber"),
		/// from the recovery catalogue; versions it does not have are left out.
		/// </summary>
		public static StringCollection ConvertToVlistpkDeltapk(Account account, StringCollection selected)
		{
			// One catalogue query is made per selected entry. For "abc|3", the lookup is tVlistpk
			// "abc" with nVer 3 of this account, and "abc?" plus that row's tDeltapk is added.
			// Duplicate entries give duplicate keys.
			StringCollection keys = new StringCollection();
			foreach (string item in selected)
			{
				// An entry without "|", or with a non-numeric version part, makes the indexing or
				// Convert.ToInt32 throw, and that ends the whole conversion.
				string[] parts = item.Split('|');
				System.Data.DataTable table = DBManager.GetDataTable(
					"SELECT tDeltapk FROM tbl_Recover WHERE id_account = ? AND tVlistpk = ? AND nVer = ?",
					account.id, parts[0], Convert.ToInt32(parts[1]));
				// When the catalogue cannot be read or has no such version, the entry is skipped,
				// so the result can hold fewer keys than selected.
				if (table != null && table.Rows.Count > 0)
					keys.Add(parts[0] + "?" + table.Rows[0][0]);
			}
			return keys;
		}
	}
}
