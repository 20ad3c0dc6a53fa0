// Stand-in for the upload agent (sosuploadagent.exe): one backup run of an account.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using BackupServer;
using LanriVo;
using SOSInterProcessComm;
using SOSLibrary;
using SOSLibrary.AuthenticationUser;
using SOSLibrary.SosClasses;
using SOSNamedPipes;

namespace UploadAgent
{
	public enum SessionResult
	{
		Complete = 0,
		Failed = 1,
		Cancelled = 2
	}

	/// <summary>
	/// Uploads the account's protected files (or the live-protect queue) that are new or changed
	/// since their last stored version, as versions of this computer. Progress and state go to the
	/// pipe that UAApi listens on, as lines "Command|field|..."; UAApi's commands (SOSUAPauseResume,
	/// SOSUACancel, SOSUAClose) come in on the agent's pipe.
	/// </summary>
	public class UploadSession
	{
		private const string GuiPipeName = "{A15DBFAD-635B-432b-BF34-B5F0751E7F1D}";
		private const string CommandPipeName = "{FA19A66E-4700-4edc-BB07-114EF4DAFE90}";

		private readonly string _login;
		private readonly bool _pmu;
		private readonly bool _liveProtect;
		private volatile bool _paused;
		private volatile bool _cancelled;
		private IInterProcessConnection _gui;
		private bool _guiGone;
		private readonly object _guiLock = new object();

		public UploadSession(string login, bool pmu, bool liveProtect)
		{
			_login = login;
			_pmu = pmu;
			_liveProtect = liveProtect;
		}

		public SessionResult Run()
		{
			ListenForCommands();
			Send("UsernameChanged", _login);
			Send("SessionStatusChanged", "RUNNING");
			Send("StatusChanged", "Backup started");
			DBManager.ExecuteNonQuery("INSERT INTO tbl_historymaster (tUsername, tStatus, dStarted) VALUES (?, 'Running', ?)", _login, DateTime.Now);
			DataTable row = DBManager.GetDataTable("SELECT MAX(id) FROM tbl_historymaster WHERE tUsername = ?", _login);

			SessionResult result;
			string message = null;
			try
			{
				result = Backup(out message);
			}
			catch (Exception ex)
			{
				SysLog.LogError(TypeLog.VALSAFENUploadAgent, ex, "Backup of {0}", _login);
				message = ex.Message;
				result = SessionResult.Failed;
			}

			string status = result == SessionResult.Complete ? "Complete" : result == SessionResult.Cancelled ? "Cancelled" : "Failed";
			if (row != null && row.Rows.Count > 0)
				DBManager.ExecuteNonQuery("UPDATE tbl_historymaster SET tStatus = ?, dCompleted = ? WHERE id = ?", status, DateTime.Now, row.Rows[0][0]);
			if (message != null)
				Send("MessageShow", message);
			Send("StatusChanged", "Backup " + status.ToLower());
			Send("BackupFinishedChanged", (result == SessionResult.Complete).ToString());
			Send("SessionStatusChanged", result == SessionResult.Complete ? "FINISHED" : result == SessionResult.Cancelled ? "CANCELLED" : "ERROR");
			Send("ExitGUI");
			lock (_guiLock)
			{
				if (_gui != null)
					_gui.Close();
			}
			return result;
		}

		private SessionResult Backup(out string message)
		{
			message = null;
			string password = Account.GetAccountPassword(_login);
			if (AuthManager.Authentication(_login, password, null) != LoginResult.OK)
			{
				message = string.Format("The server refused the login {0}.", _login);
				return SessionResult.Failed;
			}
			if (AuthManager.AccountStatus != UserAccountStatus.Active)
			{
				message = string.Format("The account {0} is {1}: nothing was backed up.", _login, AuthManager.AccountStatus.ToString().ToLower());
				return SessionResult.Failed;
			}
			ServerStore store = ServerStore.Open();
			AccountRecord account = store.SignIn(_login, password);
			if (_pmu)
			{
				Directory.CreateDirectory(Path.GetDirectoryName(Proxy.PMULockFile));
				File.WriteAllText(Proxy.PMULockFile, _login);
			}

			List<string> files = _liveProtect ? TakeLiveProtectQueue() : GetProtectedFiles();
			string computer = Environment.MachineName;
			long unchanged = 0, confirmed = 0;
			int failed = 0;
			for (int i = 0; i < files.Count; i++)
			{
				while (_paused && !_cancelled)
					Thread.Sleep(100);
				if (_cancelled)
					return SessionResult.Cancelled;

				string file = files[i];
				Send("ProcessingFileProgressChanged", "Processing files", file, i + 1, files.Count);
				if (!File.Exists(file))
					continue;
				try
				{
					StoredVersion last = store.GetLastVersion(account.Id, computer, file);
					if (last != null && last.Hash == ServerStore.HashOf(file))
					{
						Send("FilesUnchangeCountChanged", ++unchanged);
						continue;
					}
					Send("TransferingFileProgressChanged", "Transferring files", file, i + 1, files.Count);
					store.AddVersion(account, computer, file, file, File.GetLastWriteTime(file));
					Send("FileProgressChanged", "Transferring files", file, 100);
					Send("FilesConfirmedCountChanged", ++confirmed);
				}
				catch (QuotaExceededException ex)
				{
					message = ex.Message;
					return SessionResult.Failed;
				}
				catch (IOException ex)
				{
					SysLog.LogError(TypeLog.VALSAFENUploadAgent, ex, "Upload of {0}", file);
					failed++;
				}
			}
			if (failed > 0)
			{
				message = string.Format("{0} file(s) could not be read.", failed);
				return SessionResult.Failed;
			}
			if (_pmu)
				File.Delete(Proxy.PMULockFile);
			return SessionResult.Complete;
		}

		/// <summary>
		/// The files of the protect lists: the files and everything in the folders.
		/// </summary>
		private List<string> GetProtectedFiles()
		{
			List<string> files = new List<string>();
			foreach (string file in ProtectListsService.GetProtectFiles(_login))
				if (!files.Contains(file))
					files.Add(file);
			foreach (string folder in ProtectListsService.GetProtectFolders(_login))
			{
				if (!Directory.Exists(folder))
					continue;
				foreach (string found in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
				{
					// in the lists' backslash form: off Windows the walk joins names with "/"
					string file = found.Replace(Path.DirectorySeparatorChar, '\\');
					if (!files.Contains(file))
						files.Add(file);
				}
			}
			return files;
		}

		/// <summary>
		/// The files that LiveProtect exported for the login (LiveProtect.GetExportFileName); the
		/// export file is taken away first, so what LiveProtect adds meanwhile goes to a new one.
		/// </summary>
		private List<string> TakeLiveProtectQueue()
		{
			List<string> files = new List<string>();
			string exportFile = LiveProtect.GetExportFileName(_login);
			if (!File.Exists(exportFile))
				return files;
			string taken = exportFile + "." + System.Diagnostics.Process.GetCurrentProcess().Id;
			File.Move(exportFile, taken);
			foreach (string line in File.ReadAllLines(taken, Encoding.UTF8))
				if (line.Length > 0 && !files.Contains(line))
					files.Add(line);
			File.Delete(taken);
			return files;
		}

		#region Pipes

		private void ListenForCommands()
		{
			try
			{
				PipeManager manager = new PipeManager();
				manager.PipeName = CommandPipeName;
				manager.Initialize();
				PipeManager.Request += new PipeManager.RequestHandler(OnCommand);
			}
			catch (Exception ex)
			{
				SysLog.LogError(TypeLog.VALSAFENUploadAgent, ex, "The agent's command pipe cannot be opened");
			}
		}

		/// <summary>
		/// SOSUAPauseResume pauses or resumes before the next file; SOSUACancel and SOSUAClose end
		/// the run before the next file. The server needs no connection, so there is never a retry
		/// to answer (SOSUANoConnectivityRetry).
		/// </summary>
		private void OnCommand(string command)
		{
			switch (command.Split('|')[0])
			{
				case "SOSUAPauseResume":
					_paused = !_paused;
					Send("SessionStatusChanged", _paused ? "PAUSED" : "RUNNING");
					break;
				case "SOSUACancel":
				case "SOSUAClose":
					_cancelled = true;
					Send("SessionStatusChanged", "CANCELLING");
					break;
			}
		}

		/// <summary>
		/// Sends one line to UAApi's pipe, over one connection for the whole run. Without a
		/// listener (no UAApi) the messages go nowhere.
		/// </summary>
		private void Send(string command, params object[] fields)
		{
			StringBuilder line = new StringBuilder(command);
			foreach (object field in fields)
				line.Append('|').Append(field);
			lock (_guiLock)
			{
				if (_guiGone)
					return;
				try
				{
					if (_gui == null)
					{
						_gui = new ClientPipeConnection(GuiPipeName, ".");
						_gui.Connect();
					}
					_gui.Write(line.ToString());
				}
				catch (NamedPipeIOException ex)
				{
					SysLog.Trace(TypeLog.VALSAFENUploadAgent, "No progress listener: {0}", ex.Message);
					_guiGone = true;
					if (_gui != null)
						_gui.Dispose();
					_gui = null;
				}
			}
		}

		#endregion
	}
}
