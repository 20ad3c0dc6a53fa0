using System;
using System.Data;
using System.IO;
using LanriVo;
using SOSLibrary.SosClasses;

namespace SOSLibrary
{
	/// <summary>
	/// An account on this client: its login and the settings kept for it in the local database
	/// (tbl_account). The figures that come from the server are in the server part of this class.
	/// </summary>
	public partial class Account
	{
		private string _login;
		private int _id = 0;
		private string _emailAddress = string.Empty;
		private bool _emailReport = false;
		private string _recoveryPath = Path.Combine(Services.VALSAFENApplicationPath, "RecoveredFiles");
		private bool _autoLogin = false;
		private bool _autoDialup = false;
		private bool _enableOnlineBackup = false;
		private string _customMask = string.Empty;
		private FilterType _fileTypeFilter = FilterType.None;
		private bool _isFirstLaunchBackupWizard = true;

		/// <summary>
		/// The account as this client last saved it; defaults when it has no record yet.
		/// </summary>
		public Account(string login)
		{
			_login = login;
			Load();
		}

		/// <summary>
		/// Called after the login and password have been accepted: the password is stored for
		/// GetAccountPassword (auto login, the upload agent).
		/// </summary>
		public Account(string login, string password)
			: this(login)
		{
			DBManager.ExecuteNonQuery("INSERT OR IGNORE INTO tbl_account (tUserName) VALUES (?)", _login);
			DBManager.ExecuteNonQuery("UPDATE tbl_account SET tPassword = ? WHERE tUserName = ?", password, _login);
		}

		public string Login
		{
			get { return _login; }
		}

		/// <summary>
		/// The account's id, 0 while this client has no record of it on the server.
		/// </summary>
		public int id
		{
			get { return _id; }
			internal set { _id = value; }
		}

		public string EmailAddress
		{
			get { return _emailAddress; }
			set { _emailAddress = value; }
		}

		public bool EmailReport
		{
			get { return _emailReport; }
			set { _emailReport = value; }
		}

		public string RecoveryPath
		{
			get { return _recoveryPath; }
			set { _recoveryPath = value; }
		}

		public bool AutoLogin
		{
			get { return _autoLogin; }
			set { _autoLogin = value; }
		}

		public bool AutoDialup
		{
			get { return _autoDialup; }
			set { _autoDialup = value; }
		}

		/// <summary>
		/// Set when live protection is switched on for the account.
		/// </summary>
		public bool EnableOnlineBackup
		{
			get { return _enableOnlineBackup; }
			set { _enableOnlineBackup = value; }
		}

		public string CustomMask
		{
			get { return _customMask; }
			set { _customMask = value; }
		}

		public FilterType FileTypeFilter
		{
			get { return _fileTypeFilter; }
			set { _fileTypeFilter = value; }
		}

		public bool IsFirstLaunchBackupWizard
		{
			get { return _isFirstLaunchBackupWizard; }
			set { _isFirstLaunchBackupWizard = value; }
		}

		public bool HasProtectedFiles
		{
			get
			{
				return ProtectListsService.GetProtectFiles(_login).Count > 0
					|| ProtectListsService.GetProtectFolders(_login).Count > 0;
			}
		}

		/// <summary>
		/// Writes the settings to the local database.
		/// </summary>
		public void Save()
		{
			DBManager.ExecuteNonQuery("INSERT OR IGNORE INTO tbl_account (tUserName) VALUES (?)", _login);
			DBManager.ExecuteNonQuery(
				@"UPDATE tbl_account SET id_account = ?, tEmail = ?, bEmailReport = ?, tRecoveryPath = ?,
					bAutoLogin = ?, bAutoDialup = ?, bEnableOnlineBackup = ?, tCustomMask = ?,
					nFileTypeFilter = ?, bFirstLaunchBackupWizard = ?
				WHERE tUserName = ?",
				_id, _emailAddress, _emailReport, _recoveryPath, _autoLogin, _autoDialup,
				_enableOnlineBackup, _customMask, (int)_fileTypeFilter, _isFirstLaunchBackupWizard, _login);
		}

		/// <summary>
		/// The password stored for the login, "" when none.
		/// </summary>
		public static string GetAccountPassword(string login)
		{
			DataTable table = DBManager.GetDataTable("SELECT tPassword FROM tbl_account WHERE tUserName = ?", login);
			if (table == null || table.Rows.Count == 0 || table.Rows[0][0] == DBNull.Value)
				return string.Empty;
			return (string)table.Rows[0][0];
		}

		private void Load()
		{
			DataTable table = DBManager.GetDataTable(
				@"SELECT id_account, tEmail, bEmailReport, tRecoveryPath, bAutoLogin, bAutoDialup,
					bEnableOnlineBackup, tCustomMask, nFileTypeFilter, bFirstLaunchBackupWizard
				FROM tbl_account WHERE tUserName = ?", _login);
			if (table == null || table.Rows.Count == 0)
				return;
			DataRow row = table.Rows[0];
			_id = Convert.ToInt32(row["id_account"]);
			_emailAddress = row["tEmail"] as string ?? string.Empty;
			_emailReport = Convert.ToInt32(row["bEmailReport"]) != 0;
			if (row["tRecoveryPath"] != DBNull.Value)
				_recoveryPath = (string)row["tRecoveryPath"];
			_autoLogin = Convert.ToInt32(row["bAutoLogin"]) != 0;
			_autoDialup = Convert.ToInt32(row["bAutoDialup"]) != 0;
			_enableOnlineBackup = Convert.ToInt32(row["bEnableOnlineBackup"]) != 0;
			_customMask = row["tCustomMask"] as string ?? string.Empty;
			_fileTypeFilter = (FilterType)Convert.ToInt32(row["nFileTypeFilter"]);
			_isFirstLaunchBackupWizard = Convert.ToInt32(row["bFirstLaunchBackupWizard"]) != 0;
		}
	}
}
