using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Windows.Forms;
using BackupServer;
using LanriVo;
using NordaRix;
using SOSLibrary.RecoveryInfo;

namespace SOSLibrary.SosClasses
{
	public interface IProxy
	{
		/// <summary>
		/// The end of the login's last completed backup: MinValue when there is none, MaxValue
		/// when the history cannot be read.
		/// </summary>
		DateTime GetLastOnlineBackupTime(string login);
	}

	/// <summary>
	/// The program's client of the online backup server. Accounts are signed in, created and
	/// deleted on the server; the browsing of stored files reads the recovery catalogue
	/// (tbl_Recover) that LoadRecoveryDataService fills from the server.
	/// </summary>
	public class Proxy : IProxy
	{
		/// <summary>
		/// While a PMU backup has not finished, this file lies in the program's pmu folder and the
		/// account's stored files are locked.
		/// </summary>
		public const string PMULockFileName = "pmu.lock";

		private static Form _parentForm;

		public Proxy()
		{
		}

		/// <summary>
		/// The owner of the messages that the server client shows.
		/// </summary>
		public static Form ParentForm
		{
			get { return _parentForm; }
			set { _parentForm = value; }
		}

		public static string PMULockFile
		{
			get { return Path.Combine(Path.Combine(Services.VALSAFENApplicationPath, "pmu"), PMULockFileName); }
		}

		public bool ExistLockPMUFile
		{
			get { return File.Exists(PMULockFile); }
		}

		#region Accounts

		public AuthenticationResult AuthenticationUser(string login, string password, Label info, out string error)
		{
			error = string.Empty;
			switch (SOSLibrary.AuthenticationUser.AuthManager.Authentication(login, password, info))
			{
				case SOSLibrary.AuthenticationUser.LoginResult.OK:
					return AuthenticationResult.Authenticated;
				case SOSLibrary.AuthenticationUser.LoginResult.Fail:
					return AuthenticationResult.InvalidUser;
				case SOSLibrary.AuthenticationUser.LoginResult.ServerNotAvailable:
					return AuthenticationResult.NoInternet;
				default:
					error = "The server could not check the login.";
					return AuthenticationResult.ServerException;
			}
		}

		/// <summary>
		/// A proxy for the signed-in login; null (after telling the user) when the server refuses it.
		/// </summary>
		public Proxy ReCreateProxy(Form owner, string login, string password, Label info)
		{
			try
			{
				if (ServerClient.Open().SignIn(login, password) != null)
					return new Proxy();
				SOSMessageBox.Show(owner, string.Format("The server refused the login {0}.", login), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "ReCreateProxy({0})", login);
				SOSMessageBox.Show(owner, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return null;
		}

		public string GetAccountPassword(string login)
		{
			return Account.GetAccountPassword(login);
		}

		/// <summary>
		/// Registers this client for an account that the server (at url) already has: the account
		/// takes its id from the server and tempPath as its recovery folder.
		/// </summary>
		public Account CreateAccount_ExistServer_NewClient(Form owner, string login, string password, string tempPath, string url)
		{
			Account account = new Account(login, password);
			try
			{
				ServerClient.SignIn(ServerClient.Open(url), account, password);
				account.RecoveryPath = tempPath;
				account.Save();
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "CreateAccount_ExistServer_NewClient({0})", login);
				SOSMessageBox.Show(owner, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return account;
		}

		/// <summary>
		/// Reads the account's figures from the server again.
		/// </summary>
		public Account UpdateAccount(Account account)
		{
			account.ReadServerRecord();
			return account;
		}

		/// <summary>
		/// Deletes the account and everything stored for it from the server, then its saved data
		/// (tbl_account: settings and password) on this computer.
		/// </summary>
		public bool DeleteAccount(Form owner, string login, string password)
		{
			try
			{
				if (ServerClient.Open().DeleteAccount(login, password))
				{
					DBManager.ExecuteNonQuery("DELETE FROM tbl_account WHERE tUserName = ?", login);
					return true;
				}
				SOSMessageBox.Show(owner, string.Format("The server refused the login {0}.", login), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "DeleteAccount({0})", login);
				SOSMessageBox.Show(owner, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return false;
		}

		/// <summary>
		/// Opens the page where the account is upgraded; the account changes only there.
		/// </summary>
		public void UpgradeAccount(Account account)
		{
			new ExplorerProcess(string.Format(AppSettings.UrlUpgrade, account.Login)).Start();
		}

		/// <summary>
		/// Fills the account's recovery catalogue from the server.
		/// </summary>
		public void UpdateDataTables(Account account)
		{
			try
			{
				LoadRecoveryDataService.FillRecoverTable(account, null);
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "UpdateDataTables({0})", account.Login);
			}
		}

		public DateTime GetLastOnlineBackupTime(string login)
		{
			DataTable table = DBManager.GetDataTable(
				"SELECT dCompleted FROM tbl_historymaster WHERE tStatus = 'Complete' AND tUsername = ? ORDER BY dCompleted DESC", login);
			if (table == null)
				return DateTime.MaxValue;
			if (table.Rows.Count == 0)
				return DateTime.MinValue;
			return (DateTime)table.Rows[0][0];
		}

		public bool IsFolderProtected(string path, Account account)
		{
			foreach (string folder in ProtectListsService.GetProtectFolders(account.Login))
			{
				if (string.Compare(folder.TrimEnd('\\', '/'), path.TrimEnd('\\', '/'), true) == 0)
					return true;
			}
			return false;
		}

		#endregion

		#region Stored files (the recovery catalogue)

		/// <summary>
		/// The catalogue's rows of an account (for one computer when computer is not null).
		/// </summary>
		private static DataTable ReadCatalogue(int accountId, string computer)
		{
			DataTable table = DBManager.GetDataTable(
				@"SELECT tSysName, tClientFname, tVlistpk, tDeltapk, nVer, tDateClient, tSpace FROM tbl_Recover
				WHERE id_account = ? AND (? IS NULL OR tSysName = ?) ORDER BY tClientFname, nVer",
				accountId, computer, computer);
			if (table == null)
				throw new InvalidOperationException("The recovery catalogue cannot be read.");
			return table;
		}

		private static FileVersion ToVersion(DataRow row)
		{
			FileVersion version = new FileVersion();
			version.VlistPK = (string)row["tVlistpk"];
			version.DeltaPK = (string)row["tDeltapk"];
			version.VersionNumber = Convert.ToInt32(row["nVer"]);
			version.VersionDate = (DateTime)row["tDateClient"];
			version.Size = Convert.ToInt64(row["tSpace"]);
			return version;
		}

		/// <summary>
		/// The stored files among the rows, each with its versions (oldest first), in path order.
		/// </summary>
		private static List<_File> ToFiles(DataRow[] rows)
		{
			List<_File> files = new List<_File>();
			List<List<FileVersion>> versions = new List<List<FileVersion>>();
			Dictionary<string, int> index = new Dictionary<string, int>();
			foreach (DataRow row in rows)
			{
				FileVersion version = ToVersion(row);
				int i;
				if (!index.TryGetValue(version.VlistPK, out i))
				{
					i = files.Count;
					index.Add(version.VlistPK, i);
					_File file = new _File();
					file.FullName = (string)row["tClientFname"];
					file.FileName = ServerClient.NameOf(file.FullName);
					files.Add(file);
					versions.Add(new List<FileVersion>());
				}
				versions[i].Add(version);
			}
			for (int i = 0; i < files.Count; i++)
			{
				files[i].FileVersions = versions[i].ToArray();
				files[i].FileSize = versions[i][versions[i].Count - 1].Size;
			}
			return files;
		}

		/// <summary>
		/// The computers that have stored files of the account; empty when none (or when the
		/// catalogue cannot be read).
		/// </summary>
		public string[] GetComputersList(int accountId)
		{
			DataTable table = DBManager.GetDataTable(
				"SELECT DISTINCT tSysName FROM tbl_Recover WHERE id_account = ? ORDER BY tSysName", accountId);
			List<string> computers = new List<string>();
			if (table != null)
			{
				foreach (DataRow row in table.Rows)
					computers.Add((string)row[0]);
			}
			return computers.ToArray();
		}

		public string[] GetDisksList(Account account, string computer)
		{
			List<string> disks = new List<string>();
			foreach (DataRow row in ReadCatalogue(account.id, computer).Rows)
			{
				string disk = ServerClient.DiskOf((string)row["tClientFname"]);
				if (!disks.Contains(disk))
					disks.Add(disk);
			}
			return disks.ToArray();
		}

		/// <summary>
		/// The folders right below path that hold stored files.
		/// </summary>
		public RecoverObject[] GetFoldersList(Account account, string path, string computer)
		{
			List<RecoverObject> folders = new List<RecoverObject>();
			List<string> names = new List<string>();
			foreach (DataRow row in ReadCatalogue(account.id, computer).Rows)
			{
				string file = (string)row["tClientFname"];
				string below = ServerClient.Below(file, path);
				if (below == null || below.IndexOfAny(new char[] { '\\', '/' }) < 0)
					continue;
				string name = below.Substring(0, below.IndexOfAny(new char[] { '\\', '/' }));
				if (names.Contains(name))
					continue;
				names.Add(name);
				folders.Add(new RecoverObject(file.Substring(0, file.Length - below.Length + name.Length), name));
			}
			return folders.ToArray();
		}

		/// <summary>
		/// The stored files right in path.
		/// </summary>
		public _File[] GetFilesList(Account account, string path, string computer)
		{
			List<DataRow> rows = new List<DataRow>();
			foreach (DataRow row in ReadCatalogue(account.id, computer).Rows)
			{
				string below = ServerClient.Below((string)row["tClientFname"], path);
				if (below != null && below.IndexOfAny(new char[] { '\\', '/' }) < 0)
					rows.Add(row);
			}
			return ToFiles(rows.ToArray()).ToArray();
		}

		/// <summary>
		/// Every stored version of the version's file, oldest first.
		/// </summary>
		public FileVersion[] GetFileVersions(FileVersion version)
		{
			DataTable table = DBManager.GetDataTable(
				"SELECT tVlistpk, tDeltapk, nVer, tDateClient, tSpace FROM tbl_Recover WHERE tVlistpk = ? ORDER BY nVer", version.VlistPK);
			List<FileVersion> versions = new List<FileVersion>();
			if (table != null)
			{
				foreach (DataRow row in table.Rows)
					versions.Add(ToVersion(row));
			}
			return versions.ToArray();
		}

		/// <summary>
		/// The stored files that the filter finds, by computer, disk and folder; a file shows the
		/// versions that the filter takes (name part and type of its name, upload dates, size in KB).
		/// </summary>
		public SmallBackup[] GetBackupList(Account account, Filter filter)
		{
			List<SmallBackup> backups = new List<SmallBackup>();
			foreach (string computer in GetComputersList(account.id))
			{
				List<DataRow> rows = new List<DataRow>();
				foreach (DataRow row in ReadCatalogue(account.id, computer).Rows)
				{
					string name = ServerClient.NameOf((string)row["tClientFname"]);
					DateTime date = (DateTime)row["tDateClient"];
					long size = Convert.ToInt64(row["tSpace"]);
					if (name.IndexOf(filter.FileNamePart ?? string.Empty, StringComparison.OrdinalIgnoreCase) >= 0
						&& (filter.FileType == ".*" || name.EndsWith(filter.FileType, StringComparison.OrdinalIgnoreCase))
						&& date >= filter.FirstDate && date <= filter.LastDate
						&& size >= filter.MinSize && size <= filter.MaxSize)
						rows.Add(row);
				}
				if (rows.Count == 0)
					continue;

				SmallBackup backup = new SmallBackup();
				backup.ComputerName = computer;
				List<Disk> disks = new List<Disk>();
				foreach (_File file in ToFiles(rows.ToArray()))
				{
					string diskName = ServerClient.DiskOf(file.FullName);
					Disk disk = disks.Find(delegate(Disk d) { return d.DiskName == diskName; });
					if (disk == null)
					{
						disk = new Disk();
						disk.DiskName = diskName;
						disks.Add(disk);
					}
					string folderName = file.FullName.Substring(0, file.FullName.Length - file.FileName.Length).TrimEnd('\\', '/');
					if (folderName.Length == 0 || folderName == diskName)
					{
						disk.Files = (_File[])Attach(disk.Files, file);
						continue;
					}
					Folder folder = disk.Folders == null ? null : Array.Find(disk.Folders, delegate(Folder f) { return f.FolderName == folderName; });
					if (folder == null)
					{
						folder = new Folder(folderName, account);
						disk.Folders = (Folder[])Attach(disk.Folders, folder);
					}
					folder.Files = (_File[])Attach(folder.Files, file);
				}
				backup.Disks = disks.ToArray();
				backups.Add(backup);
			}
			return backups.ToArray();
		}

		private static Array Attach<T>(T[] array, T item)
		{
			List<T> list = array == null ? new List<T>() : new List<T>(array);
			list.Add(item);
			return list.ToArray();
		}

		/// <summary>
		/// Adds the newest version ("VlistPK|VersionNumber") of every stored file of the computer.
		/// </summary>
		public StringCollection GetSelectedFilesForPC(string computer, Account account, StringCollection selected)
		{
			return AddNewestVersions(ReadCatalogue(account.id, computer).Select(), selected);
		}

		/// <summary>
		/// Adds the newest version ("VlistPK|VersionNumber") of every stored file in the folder and
		/// below it.
		/// </summary>
		public StringCollection GetSelectedFilesForFolder(string computer, string folder, Account account, StringCollection selected)
		{
			List<DataRow> rows = new List<DataRow>();
			foreach (DataRow row in ReadCatalogue(account.id, computer).Rows)
			{
				if (ServerClient.Below((string)row["tClientFname"], folder) != null)
					rows.Add(row);
			}
			return AddNewestVersions(rows.ToArray(), selected);
		}

		private static StringCollection AddNewestVersions(DataRow[] rows, StringCollection selected)
		{
			foreach (_File file in ToFiles(rows))
			{
				FileVersion newest = file.FileVersions[file.FileVersions.Length - 1];
				string key = newest.VlistPK + "|" + newest.VersionNumber.ToString();
				if (!selected.Contains(key))
					selected.Add(key);
			}
			return selected;
		}

		/// <summary>
		/// The recovery key ("VlistPK?DeltaPK") of a version of a stored file, "" when the
		/// catalogue has none.
		/// </summary>
		public string GetFileMetadataFromDatabase(string login, string system, string file, int versionId)
		{
			DataTable table = DBManager.GetDataTable(
				"SELECT tVlistpk, tDeltapk FROM tbl_Recover WHERE tUserName = ? AND tSysName = ? AND tClientFname = ? AND nVer = ?",
				login, system, file, versionId);
			if (table == null || table.Rows.Count == 0)
				return string.Empty;
			return string.Format("{0}?{1}", table.Rows[0]["tVlistpk"], table.Rows[0]["tDeltapk"]);
		}

		#endregion
	}
}
