// Stand-in for the online backup server's storage: the accounts (login, password, e-mail, expiry
// date, status, quota), the computers of each account, and the stored file versions (content,
// size, date, version number) per account, computer and path, with the catalogue of what is
// stored, download and delete, and the newest client version that it publishes. All of it lives in
// one folder (the setting BackupServerPath, relative to the program folder): the database server.db,
// the contents under Content/ and ClientVersion.txt.
// Sign-in checks the stored login and password; expiry, status and quota are what the record
// holds, and nothing here upgrades or pays for an account.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using LanriVo;
using Mono.Data.Sqlite;

namespace BackupServer
{
	public enum CreateAccountResult
	{
		Created,
		LoginTaken,
		InvalidInput
	}

	/// <summary>
	/// An account as the server holds it.
	/// </summary>
	public class AccountRecord
	{
		public int Id;
		public string Login;
		public string Password;
		public string FirstName;
		public string Email;
		public DateTime ExpiryDate;
		/// <summary>Active, Expired, Disabled, Locked, Canceled or Inactive.</summary>
		public string Status;
		public long QuotaKb;
	}

	/// <summary>
	/// One stored version of a file: FileId names the file (per account, computer and path),
	/// VersionId the stored content.
	/// </summary>
	public class StoredVersion
	{
		public long FileId;
		public long VersionId;
		public string Computer;
		public string Path;
		public int VersionNumber;
		public long Size;
		public DateTime FileDate;
		public DateTime Uploaded;
		public string Hash;
	}

	public class QuotaExceededException : Exception
	{
		public QuotaExceededException(string message) : base(message) { }
	}

	public sealed class ServerStore
	{
		/// <summary>What a new account gets: a trial of this many days and this quota.</summary>
		public const int NewAccountDays = 30;
		public const long NewAccountQuotaKb = 2L * 1024 * 1024;

		private readonly string folder;
		private readonly string connectionString;

		/// <summary>
		/// The store in the folder that the setting BackupServerPath names.
		/// </summary>
		public static ServerStore Open()
		{
			string path = AppSettings.GetSettings("BackupServerPath");
			if (path == null)
				throw new CorruptedConfigurationException("BackupServerPath");
			if (!System.IO.Path.IsPathRooted(path))
				path = System.IO.Path.Combine(Services.VALSAFENApplicationPath, path);
			return new ServerStore(path);
		}

		public ServerStore(string folder)
		{
			this.folder = folder;
			Directory.CreateDirectory(ContentFolder);
			connectionString = "Data Source=" + System.IO.Path.Combine(folder, "server.db") + ";Version=3;Default Timeout=30";
			Execute(@"CREATE TABLE IF NOT EXISTS accounts (id INTEGER PRIMARY KEY AUTOINCREMENT,
				login TEXT NOT NULL UNIQUE COLLATE NOCASE, password TEXT, first_name TEXT, email TEXT,
				expiry INTEGER, status TEXT, quota_kb INTEGER, created INTEGER);
				CREATE TABLE IF NOT EXISTS computers (id INTEGER PRIMARY KEY AUTOINCREMENT, account_id INTEGER, name TEXT);
				CREATE TABLE IF NOT EXISTS files (id INTEGER PRIMARY KEY AUTOINCREMENT, account_id INTEGER,
				computer_id INTEGER, path TEXT);
				CREATE TABLE IF NOT EXISTS versions (id INTEGER PRIMARY KEY AUTOINCREMENT, file_id INTEGER,
				version INTEGER, size INTEGER, file_date INTEGER, uploaded INTEGER, hash TEXT);");
		}

		public string Folder
		{
			get { return folder; }
		}

		private string ContentFolder
		{
			get { return System.IO.Path.Combine(folder, "Content"); }
		}

		private string ContentFile(long versionId)
		{
			return System.IO.Path.Combine(ContentFolder, versionId.ToString());
		}

		#region Accounts

		public CreateAccountResult CreateAccount(string firstName, string login, string password, string email)
		{
			if (string.IsNullOrEmpty(login) || string.IsNullOrEmpty(password))
				return CreateAccountResult.InvalidInput;
			if (Query("SELECT id FROM accounts WHERE login = @p0", login).Rows.Count > 0)
				return CreateAccountResult.LoginTaken;
			Execute(@"INSERT INTO accounts (login, password, first_name, email, expiry, status, quota_kb, created)
				VALUES (@p0, @p1, @p2, @p3, @p4, 'Active', @p5, @p6)",
				login, password, firstName, email, DateTime.Today.AddDays(NewAccountDays).Ticks, NewAccountQuotaKb, DateTime.Now.Ticks);
			return CreateAccountResult.Created;
		}

		/// <summary>
		/// The account when login and password match the record, else null.
		/// </summary>
		public AccountRecord SignIn(string login, string password)
		{
			DataTable table = Query("SELECT * FROM accounts WHERE login = @p0 AND password = @p1", login, password);
			if (table.Rows.Count == 0)
				return null;
			DataRow row = table.Rows[0];
			AccountRecord account = new AccountRecord();
			account.Id = Convert.ToInt32(row["id"]);
			account.Login = (string)row["login"];
			account.Password = (string)row["password"];
			account.FirstName = row["first_name"] as string;
			account.Email = row["email"] as string;
			account.ExpiryDate = new DateTime(Convert.ToInt64(row["expiry"]));
			account.Status = (string)row["status"];
			account.QuotaKb = Convert.ToInt64(row["quota_kb"]);
			return account;
		}

		/// <summary>
		/// Deletes the account with everything stored for it; false when login or password is wrong.
		/// </summary>
		public bool DeleteAccount(string login, string password)
		{
			AccountRecord account = SignIn(login, password);
			if (account == null)
				return false;
			foreach (StoredVersion version in GetCatalogue(account.Id))
				DeleteFile(account.Id, version.FileId);
			Execute("DELETE FROM computers WHERE account_id = @p0", account.Id);
			Execute("DELETE FROM accounts WHERE id = @p0", account.Id);
			return true;
		}

		#endregion

		#region Stored files

		/// <summary>
		/// Bytes stored for the account, all versions counted.
		/// </summary>
		public long GetUsedSpace(int accountId)
		{
			object sum = Query(@"SELECT SUM(v.size) FROM versions v JOIN files f ON f.id = v.file_id
				WHERE f.account_id = @p0", accountId).Rows[0][0];
			return sum == DBNull.Value ? 0 : Convert.ToInt64(sum);
		}

		/// <summary>
		/// The catalogue: every stored version of the account, by computer, path and version number.
		/// </summary>
		public StoredVersion[] GetCatalogue(int accountId)
		{
			return ReadVersions(@"WHERE f.account_id = @p0 ORDER BY c.name, f.path, v.version", accountId);
		}

		/// <summary>
		/// The newest version of a path of a computer, or null when none is stored.
		/// </summary>
		public StoredVersion GetLastVersion(int accountId, string computer, string path)
		{
			StoredVersion[] versions = ReadVersions(@"WHERE f.account_id = @p0 AND c.name = @p1 AND f.path = @p2
				ORDER BY v.version DESC LIMIT 1", accountId, computer, path);
			return versions.Length == 0 ? null : versions[0];
		}

		/// <summary>
		/// Stores the content of sourceFile as the next version of the path for the computer.
		/// Throws QuotaExceededException when the account's quota has no room for it.
		/// </summary>
		public StoredVersion AddVersion(AccountRecord account, string computer, string path, string sourceFile, DateTime fileDate)
		{
			long size = new FileInfo(sourceFile).Length;
			if (GetUsedSpace(account.Id) + size > account.QuotaKb * 1024)
				throw new QuotaExceededException(string.Format("The account {0} has no room for {1} ({2} bytes).", account.Login, path, size));

			long computerId = GetComputerId(account.Id, computer);
			DataTable file = Query("SELECT id FROM files WHERE computer_id = @p0 AND path = @p1", computerId, path);
			long fileId;
			if (file.Rows.Count == 0)
			{
				fileId = Insert("INSERT INTO files (account_id, computer_id, path) VALUES (@p0, @p1, @p2)", account.Id, computerId, path);
			}
			else
				fileId = Convert.ToInt64(file.Rows[0][0]);

			string temp = System.IO.Path.Combine(ContentFolder, Guid.NewGuid().ToString("N") + ".tmp");
			string hash;
			using (FileStream source = new FileStream(sourceFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			using (FileStream target = new FileStream(temp, FileMode.CreateNew))
			using (MD5 md5 = MD5.Create())
			using (CryptoStream hashing = new CryptoStream(target, md5, CryptoStreamMode.Write))
			{
				source.CopyTo(hashing);
				hashing.FlushFinalBlock();
				hash = BitConverter.ToString(md5.Hash).Replace("-", "");
				size = target.Length;
			}

			object last = Query("SELECT MAX(version) FROM versions WHERE file_id = @p0", fileId).Rows[0][0];
			int number = last == DBNull.Value ? 1 : Convert.ToInt32(last) + 1;
			long versionId = Insert(@"INSERT INTO versions (file_id, version, size, file_date, uploaded, hash)
				VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", fileId, number, size, fileDate.Ticks, DateTime.Now.Ticks, hash);
			File.Move(temp, ContentFile(versionId));
			return ReadVersions("WHERE v.id = @p0", versionId)[0];
		}

		/// <summary>
		/// The hash that the store keeps of a content (StoredVersion.Hash).
		/// </summary>
		public static string HashOf(string file)
		{
			using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			using (MD5 md5 = MD5.Create())
				return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "");
		}

		/// <summary>
		/// Opens the content of a stored version of the account's file (download).
		/// </summary>
		public Stream Download(int accountId, long fileId, long versionId)
		{
			if (ReadVersions("WHERE f.account_id = @p0 AND f.id = @p1 AND v.id = @p2", accountId, fileId, versionId).Length == 0)
				throw new FileNotFoundException(string.Format("No stored version {0} of file {1}.", versionId, fileId));
			return new FileStream(ContentFile(versionId), FileMode.Open, FileAccess.Read, FileShare.Read);
		}

		/// <summary>
		/// Deletes a file of the account with all its versions; returns the number of versions deleted.
		/// </summary>
		public int DeleteFile(int accountId, long fileId)
		{
			StoredVersion[] versions = ReadVersions("WHERE f.account_id = @p0 AND f.id = @p1", accountId, fileId);
			foreach (StoredVersion version in versions)
			{
				Execute("DELETE FROM versions WHERE id = @p0", version.VersionId);
				File.Delete(ContentFile(version.VersionId));
			}
			Execute("DELETE FROM files WHERE id = @p0 AND account_id = @p1", fileId, accountId);
			return versions.Length;
		}

		private long GetComputerId(int accountId, string computer)
		{
			DataTable table = Query("SELECT id FROM computers WHERE account_id = @p0 AND name = @p1", accountId, computer);
			if (table.Rows.Count > 0)
				return Convert.ToInt64(table.Rows[0][0]);
			return Insert("INSERT INTO computers (account_id, name) VALUES (@p0, @p1)", accountId, computer);
		}

		private StoredVersion[] ReadVersions(string where, params object[] args)
		{
			DataTable table = Query(@"SELECT f.id AS file_id, v.id AS version_id, c.name, f.path, v.version, v.size,
				v.file_date, v.uploaded, v.hash FROM versions v JOIN files f ON f.id = v.file_id
				JOIN computers c ON c.id = f.computer_id " + where, args);
			List<StoredVersion> list = new List<StoredVersion>();
			foreach (DataRow row in table.Rows)
			{
				StoredVersion version = new StoredVersion();
				version.FileId = Convert.ToInt64(row["file_id"]);
				version.VersionId = Convert.ToInt64(row["version_id"]);
				version.Computer = (string)row["name"];
				version.Path = (string)row["path"];
				version.VersionNumber = Convert.ToInt32(row["version"]);
				version.Size = Convert.ToInt64(row["size"]);
				version.FileDate = new DateTime(Convert.ToInt64(row["file_date"]));
				version.Uploaded = new DateTime(Convert.ToInt64(row["uploaded"]));
				version.Hash = (string)row["hash"];
				list.Add(version);
			}
			return list.ToArray();
		}

		#endregion

		/// <summary>
		/// The newest client version that the server publishes: the one written in the file
		/// ClientVersion.txt of the store, or null when none is put there.
		/// </summary>
		public Version GetClientVersion()
		{
			string file = System.IO.Path.Combine(folder, "ClientVersion.txt");
			return File.Exists(file) ? new Version(File.ReadAllText(file).Trim()) : null;
		}

		#region Database

		private SqliteCommand Command(SqliteConnection connection, string sql, object[] args)
		{
			SqliteCommand command = connection.CreateCommand();
			command.CommandText = sql;
			for (int i = 0; i < args.Length; i++)
				command.Parameters.AddWithValue("@p" + i, args[i]);
			return command;
		}

		private void Execute(string sql, params object[] args)
		{
			using (SqliteConnection connection = new SqliteConnection(connectionString))
			{
				connection.Open();
				using (SqliteCommand command = Command(connection, sql, args))
					command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Runs an INSERT and returns the id of the new row.
		/// </summary>
		private long Insert(string sql, params object[] args)
		{
			using (SqliteConnection connection = new SqliteConnection(connectionString))
			{
				connection.Open();
				using (SqliteCommand command = Command(connection, sql + "; SELECT last_insert_rowid();", args))
					return Convert.ToInt64(command.ExecuteScalar());
			}
		}

		private DataTable Query(string sql, params object[] args)
		{
			using (SqliteConnection connection = new SqliteConnection(connectionString))
			{
				connection.Open();
				using (SqliteCommand command = Command(connection, sql, args))
				using (SqliteDataReader reader = command.ExecuteReader())
				{
					DataTable table = new DataTable();
					for (int i = 0; i < reader.FieldCount; i++)
						table.Columns.Add(reader.GetName(i), typeof(object));
					object[] values = new object[reader.FieldCount];
					while (reader.Read())
					{
						reader.GetValues(values);
						table.Rows.Add(values);
					}
					return table;
				}
			}
		}

		#endregion
	}
}
