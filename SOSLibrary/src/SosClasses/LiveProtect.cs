using System;
using System.Data;
using System.IO;
using System.Text;
using LanriVo;

namespace SOSLibrary.SosClasses
{
	/// <summary>
	/// The queue of files that LiveProtect saw change (tbl_liveBackupFilesToBeProcessed), handed
	/// to the upload agent through an export file.
	/// </summary>
	public sealed class LiveProtect
	{
		private LiveProtect()
		{
		}

		/// <summary>
		/// Queues the file for the login, in backslash form like the protect lists; a file already
		/// queued is queued once.
		/// </summary>
		public static void WriteFileIntoLiveBackup(string file, string login)
		{
			file = file.Replace(Path.DirectorySeparatorChar, '\\');
			DBManager.ExecuteNonQuery(
				@"INSERT INTO tbl_liveBackupFilesToBeProcessed (tUserName, tFileName, dAdded) SELECT ?, ?, ?
				WHERE NOT EXISTS (SELECT 1 FROM tbl_liveBackupFilesToBeProcessed WHERE tUserName = ? AND tFileName = ?)",
				login, file, DateTime.Now, login, file);
		}

		public static void WriteFileIntoLiveBackup(string file, Account account)
		{
			WriteFileIntoLiveBackup(file, account.Login);
		}

		/// <summary>
		/// The export file of a login: "LiveBackup\&lt;login&gt;.txt" in the program folder.
		/// </summary>
		public static string GetExportFileName(string login)
		{
			return Path.Combine(Path.Combine(Services.VALSAFENApplicationPath, "LiveBackup"), login + ".txt");
		}

		/// <summary>
		/// Moves the login's queue into its export file, which "sosuploadagent.exe backupnow
		/// &lt;login&gt; liveprotect" then reads. Format: UTF-8 text, one full file path per line,
		/// appended to what the agent has not read yet; the agent deletes the file once it has
		/// taken the files. The rows leave the queue only after the file is written.
		/// </summary>
		public static void ExportDataFromtbl_liveBackupFilesToBeProcessed(string login)
		{
			DataTable table = DBManager.GetDataTable("SELECT id, tFileName FROM tbl_liveBackupFilesToBeProcessed WHERE tUserName = ? ORDER BY id", login);
			if (table == null || table.Rows.Count == 0)
				return;

			StringBuilder lines = new StringBuilder();
			int lastId = 0;
			foreach (DataRow row in table.Rows)
			{
				lines.Append((string)row["tFileName"]).Append('\n');
				lastId = Convert.ToInt32(row["id"]);
			}

			string exportFile = GetExportFileName(login);
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(exportFile));
				File.AppendAllText(exportFile, lines.ToString(), new UTF8Encoding(false));
			}
			catch (Exception ex)
			{
				SysLog.LogError(TypeLog.LiveProtect, ex, "Cannot export the live backup queue to {0}", exportFile);
				return;
			}
			DBManager.ExecuteNonQuery("DELETE FROM tbl_liveBackupFilesToBeProcessed WHERE tUserName = ? AND id <= ?", login, lastId);
		}
	}
}
