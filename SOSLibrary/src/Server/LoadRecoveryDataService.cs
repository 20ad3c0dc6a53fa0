using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using BackupServer;
using LanriVo;
using Mono.Data.Sqlite;
using NordaRix;
using SOSLibrary.SosClasses;

namespace SOSLibrary.RecoveryInfo
{
	/// <summary>
	/// How a refresh of the recovery catalogue ended. Callers of several versions name one result
	/// differently; those names share a value. A refresh gives Success, Cancelled or Error.
	/// </summary>
	public enum RefreshDataResult
	{
		Success = 0,
		Successfull = 0,
		Cancelled = 1,
		Error = 2,
		GeneralError = 2,
		Failure = 2,
		FatalError = 3,
		MinorError = 4,
		NetworkError = 5,
		ServerError = 6,
		Processing = 7,
		TimeOutExpired = 8,
		Busy = 9,
		UserNotAuthenticated = 10
	}

	public delegate void RefreshDataFromServerFinishEventHandler(RefreshDataResult result);

	/// <summary>
	/// Refreshes an account's recovery catalogue (tbl_Recover: one row per stored version) from the
	/// server, on a thread of its own. One service per login (GetService). The main window uses the
	/// static members: GetRecoverData refreshes while the window waits, and every refresh raises
	/// RefreshFinish when it ends.
	/// </summary>
	public class LoadRecoveryDataService
	{
		private static readonly Dictionary<string, LoadRecoveryDataService> _services = new Dictionary<string, LoadRecoveryDataService>();
		private static readonly object _runingSection = new object();
		private static string _lastRefreshError = string.Empty;

		private Account _account;
		private bool _isRuning;
		private volatile bool _stop;
		private string _lastError = string.Empty;
		private RefreshDataResult _result = RefreshDataResult.Success;
		private readonly ManualResetEvent _finished = new ManualResetEvent(true);

		/// <summary>
		/// Raised when a refresh ends, on the refresh's thread.
		/// </summary>
		public event RefreshDataFromServerFinishEventHandler Finish;

		/// <summary>
		/// Raised when any refresh ends, on the refresh's thread.
		/// </summary>
		public static event EventHandler RefreshFinish;

		private LoadRecoveryDataService(Account account)
		{
			_account = account;
		}

		/// <summary>
		/// The service of the account's login; it works for the account given last.
		/// </summary>
		public static LoadRecoveryDataService GetService(Account account)
		{
			lock (_services)
			{
				LoadRecoveryDataService service;
				if (!_services.TryGetValue(account.Login, out service))
				{
					service = new LoadRecoveryDataService(account);
					_services.Add(account.Login, service);
				}
				service._account = account;
				return service;
			}
		}

		public bool IsRuning
		{
			get { lock (_runingSection) return _isRuning; }
		}

		/// <summary>
		/// The error of the last refresh, "" when it had none.
		/// </summary>
		public string LastError
		{
			get { return _lastError; }
		}

		/// <summary>
		/// Starts a refresh; callback (when not null) is added to Finish. Nothing new starts while
		/// a refresh runs.
		/// </summary>
		public void Start(RefreshDataFromServerFinishEventHandler callback)
		{
			if (callback != null)
				Finish += callback;
			lock (_runingSection)
			{
				if (_isRuning)
					return;
				_isRuning = true;
				_stop = false;
				_finished.Reset();
			}
			Thread thread = new Thread(Run);
			thread.IsBackground = true;
			thread.Name = "LoadRecoveryData " + _account.Login;
			thread.Start();
		}

		/// <summary>
		/// Waits until the refresh has ended and gives its result.
		/// </summary>
		public RefreshDataResult WaitFinish()
		{
			_finished.WaitOne();
			return _result;
		}

		/// <summary>
		/// Asks the running refresh to stop; false when none runs.
		/// </summary>
		public bool Stop()
		{
			lock (_runingSection)
			{
				if (!_isRuning)
					return false;
				_stop = true;
				return true;
			}
		}

		private void Run()
		{
			RefreshDataResult result;
			string error = string.Empty;
			try
			{
				result = FillRecoverTable(_account, this) ? RefreshDataResult.Success : RefreshDataResult.Cancelled;
			}
			catch (Exception ex)
			{
				SysLog.LogError(TypeLog.LoadRecoverData, ex, "Refresh of the recovery data of {0}", _account.Login);
				error = ex.Message;
				result = RefreshDataResult.Error;
			}
			lock (_runingSection)
			{
				_result = result;
				_lastError = error;
				_lastRefreshError = error;
				_isRuning = false;
				_finished.Set();
			}
			if (Finish != null)
				Finish(result);
			if (RefreshFinish != null)
				RefreshFinish(this, EventArgs.Empty);
		}

		/// <summary>
		/// Replaces the account's rows of tbl_Recover with the server's catalogue. False when the
		/// service (when given) was stopped; the rows then stay as they were.
		/// </summary>
		internal static bool FillRecoverTable(Account account, LoadRecoveryDataService service)
		{
			ServerStore store = ServerClient.Open();
			AccountRecord record = ServerClient.SignIn(store, account);
			StoredVersion[] catalogue = store.GetCatalogue(record.Id);

			using (SqliteConnection connection = DBManager.OpenConnection())
			using (SqliteTransaction transaction = connection.BeginTransaction())
			{
				using (SqliteCommand delete = new SqliteCommand("DELETE FROM tbl_Recover WHERE id_account = ?", connection, transaction))
				{
					delete.Parameters.Add(new SqliteParameter(null, record.Id));
					delete.ExecuteNonQuery();
				}
				foreach (StoredVersion version in catalogue)
				{
					if (service != null && service._stop)
					{
						transaction.Rollback();
						return false;
					}
					using (SqliteCommand insert = new SqliteCommand(
						@"INSERT INTO tbl_Recover (id_account, tUserName, tSysName, tClientFname, tVlistpk, tDeltapk, nVer, tDateClient, tSpace)
						VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)", connection, transaction))
					{
						foreach (object value in new object[] { record.Id, account.Login, version.Computer, version.Path,
							version.FileId.ToString(), version.VersionId.ToString(), version.VersionNumber, version.Uploaded,
							ServerClient.KB(version.Size) })
							insert.Parameters.Add(new SqliteParameter(null, value));
						insert.ExecuteNonQuery();
					}
				}
				transaction.Commit();
			}
			RecoveryMax.WriteLastRecoveryDate(account, DateTime.Now);
			return true;
		}

		#region The main window's calls

		/// <summary>
		/// Held while the main window reads whether a refresh runs.
		/// </summary>
		public static object RuningSection
		{
			get { return _runingSection; }
		}

		/// <summary>
		/// Whether a refresh of any account runs.
		/// </summary>
		public static bool IsAnyRuning
		{
			get
			{
				lock (_services)
				{
					foreach (LoadRecoveryDataService service in _services.Values)
						if (service.IsRuning)
							return true;
				}
				return false;
			}
		}

		/// <summary>
		/// The error of the last refresh that ended, "" when it had none.
		/// </summary>
		public static string LastRefreshError
		{
			get { return _lastRefreshError; }
		}

		private static WaitBox _waitBox;

		/// <summary>
		/// Refreshes the account's catalogue while the owner shows that it waits.
		/// </summary>
		public static void GetRecoverData(Form owner, Account account)
		{
			LoadRecoveryDataService service = GetService(account);
			_waitBox = WaitBox.ShowBox("Loading the list of backed-up files from the server...", owner);
			try
			{
				service.Start(null);
				while (!service._finished.WaitOne(50))
					Application.DoEvents();
			}
			finally
			{
				HiddeMessage();
			}
		}

		/// <summary>
		/// Hides the waiting message of GetRecoverData.
		/// </summary>
		public static void HiddeMessage()
		{
			if (_waitBox != null)
			{
				_waitBox.Dispose();
				_waitBox = null;
			}
		}

		#endregion
	}
}
