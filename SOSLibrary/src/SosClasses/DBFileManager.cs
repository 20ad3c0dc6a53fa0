using System;
using System.IO;
using LanriVo;
using Mono.Data.Sqlite;

namespace SOSLibrary.SosClasses
{
	/// <summary>
	/// The local database: one SQLite file in the program folder, shared by the main program,
	/// LiveProtect and the upload agent.
	/// </summary>
	public sealed class DBFileManager
	{
		public const string DBFileName = "SOSLocal.db";

		/// <summary>
		/// Every table and column that the code's SQL names. Columns declared INT come back as
		/// Int32, DATETIME as DateTime (Mono.Data.Sqlite reads the declared type).
		/// tbl_account holds the per-login settings (id_account is the account's id, 0 until the
		/// server gives one); tbl_protect and tbl_dirlist the protected files and folders per
		/// login (bLive = 1 for the live-protect lists; nSize a folder's size in bytes once known); tbl_Recover the recovery catalogue and
		/// tbl_historymaster the backup history, both written from the server side;
		/// tbl_liveBackupFilesToBeProcessed the files LiveProtect saw change; tbl_RecoveryMax when
		/// the recovery catalogue of a login was last refreshed.
		/// </summary>
		private static readonly string[] Schema = new string[]
		{
			@"CREATE TABLE IF NOT EXISTS tbl_account (
				tUserName TEXT PRIMARY KEY NOT NULL,
				id_account INT NOT NULL DEFAULT 0,
				tPassword TEXT,
				tEmail TEXT,
				bEmailReport INT NOT NULL DEFAULT 0,
				tRecoveryPath TEXT,
				bAutoLogin INT NOT NULL DEFAULT 0,
				bAutoDialup INT NOT NULL DEFAULT 0,
				bEnableOnlineBackup INT NOT NULL DEFAULT 0,
				tCustomMask TEXT,
				nFileTypeFilter INT NOT NULL DEFAULT 0,
				bFirstLaunchBackupWizard INT NOT NULL DEFAULT 1,
				nAsyncThreads INT NOT NULL DEFAULT 15)",
			@"CREATE TABLE IF NOT EXISTS tbl_protect (
				id INTEGER PRIMARY KEY AUTOINCREMENT,
				tUserName TEXT NOT NULL,
				tFileName TEXT NOT NULL,
				bLive INT NOT NULL DEFAULT 0)",
			@"CREATE TABLE IF NOT EXISTS tbl_dirlist (
				id INTEGER PRIMARY KEY AUTOINCREMENT,
				tUserName TEXT NOT NULL,
				tDirName TEXT NOT NULL,
				bLive INT NOT NULL DEFAULT 0,
				nSize BIGINT)",
			@"CREATE TABLE IF NOT EXISTS tbl_Recover (
				id INTEGER PRIMARY KEY AUTOINCREMENT,
				id_account INT NOT NULL,
				tUserName TEXT,
				tSysName TEXT,
				tClientFname TEXT,
				tVlistpk TEXT,
				tDeltapk TEXT,
				nVer INT,
				tDateClient DATETIME,
				tSpace INT)",
			@"CREATE TABLE IF NOT EXISTS tbl_historymaster (
				id INTEGER PRIMARY KEY AUTOINCREMENT,
				tUsername TEXT,
				tStatus TEXT,
				dStarted DATETIME,
				dCompleted DATETIME)",
			@"CREATE TABLE IF NOT EXISTS tbl_liveBackupFilesToBeProcessed (
				id INTEGER PRIMARY KEY AUTOINCREMENT,
				tUserName TEXT NOT NULL,
				tFileName TEXT NOT NULL,
				dAdded DATETIME)",
			@"CREATE TABLE IF NOT EXISTS tbl_RecoveryMax (
				tUserName TEXT PRIMARY KEY NOT NULL,
				dLastRecovery DATETIME)"
		};

		private DBFileManager()
		{
		}

		public static string DBFilePath
		{
			get { return Path.Combine(Services.VALSAFENApplicationPath, DBFileName); }
		}

		/// <summary>
		/// Creates the database file and its tables when missing. False when the file cannot
		/// be opened or written.
		/// </summary>
		public static bool CheckExistDBFile()
		{
			try
			{
				using (SqliteConnection connection = DBManager.OpenConnection())
				{
					foreach (string sql in Schema)
					{
						using (SqliteCommand command = new SqliteCommand(sql, connection))
							command.ExecuteNonQuery();
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "Cannot create the database {0}", DBFilePath);
				return false;
			}
		}
	}
}
