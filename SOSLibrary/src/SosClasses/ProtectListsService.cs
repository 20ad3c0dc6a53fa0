using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using LanriVo;
using PrinoVik;

namespace SOSLibrary.SosClasses
{
	/// <summary>
	/// The protected and the live-protected files and folders of each login, kept in the local
	/// database: files in tbl_protect, folders in tbl_dirlist, bLive = 1 for the live lists.
	/// </summary>
	public sealed class ProtectListsService
	{
		/// <summary>
		/// A protected folder and its size in bytes as last recorded in tbl_dirlist (nSize);
		/// SizeIsNull while no size is recorded.
		/// </summary>
		public class FolderSize
		{
			public string FolderName;
			public long Size;
			public bool SizeIsNull;
		}

		private static List<IOverlayObserver> _observers = new List<IOverlayObserver>();

		private ProtectListsService()
		{
		}

		public static StringCollection GetProtectFiles(string login)
		{
			return GetList("SELECT tFileName FROM tbl_protect WHERE tUserName = ? AND bLive = 0 ORDER BY id", login);
		}

		public static StringCollection GetProtectFolders(string login)
		{
			return GetList("SELECT tDirName FROM tbl_dirlist WHERE tUserName = ? AND bLive = 0 ORDER BY id", login);
		}

		/// <summary>
		/// The protected folders with their recorded sizes (the main window's list).
		/// </summary>
		public static FolderSize[] GetProtectFoldersWithSize(string login)
		{
			DataTable table = DBManager.GetDataTable("SELECT tDirName, nSize FROM tbl_dirlist WHERE tUserName = ? AND bLive = 0 ORDER BY id", login);
			if (table == null)
				return new FolderSize[0];
			FolderSize[] result = new FolderSize[table.Rows.Count];
			for (int i = 0; i < result.Length; i++)
			{
				DataRow row = table.Rows[i];
				result[i] = new FolderSize();
				result[i].FolderName = (string)row["tDirName"];
				result[i].SizeIsNull = row["nSize"] == DBNull.Value;
				if (!result[i].SizeIsNull)
					result[i].Size = Convert.ToInt64(row["nSize"]);
			}
			return result;
		}

		public static StringCollection GetLiveProtectFiles(string login)
		{
			return GetList("SELECT tFileName FROM tbl_protect WHERE tUserName = ? AND bLive = 1 ORDER BY id", login);
		}

		public static StringCollection GetLiveProtectFolders(string login)
		{
			return GetList("SELECT tDirName FROM tbl_dirlist WHERE tUserName = ? AND bLive = 1 ORDER BY id", login);
		}

		public static void AddToProtectLists(string login, StringCollection files, StringCollection folders)
		{
			Add(login, files, folders, false);
		}

		public static void RemoveFromProtectLists(string login, StringCollection files, StringCollection folders)
		{
			Remove(login, files, folders, false);
		}

		public static void AddToLiveProtectLists(string login, StringCollection files, StringCollection folders)
		{
			Add(login, files, folders, true);
		}

		public static void RemoveFromLiveProtectLists(string login, StringCollection files, StringCollection folders)
		{
			Remove(login, files, folders, true);
		}

		/// <summary>
		/// Puts the login's lists into the managers of the protect tree (what was in them goes).
		/// </summary>
		public static void LoadToManager(string login, ProtectManager protect, ProtectManager live)
		{
			protect.Clear();
			protect.AddProtectDirs(GetProtectFolders(login));
			protect.AddProtectFiles(GetProtectFiles(login));
			live.Clear();
			live.AddProtectDirs(GetLiveProtectFolders(login));
			live.AddProtectFiles(GetLiveProtectFiles(login));
		}

		/// <summary>
		/// Makes the login's lists what the managers hold (a folder's recorded size stays while
		/// the folder stays protected).
		/// </summary>
		public static void SaveProtectLists(string login, ProtectManager protect, ProtectManager live)
		{
			Replace(login, protect.ProtectedFilesNotSorted, FolderNames(protect.ProtectedDirsNotSorted), false);
			Replace(login, live.ProtectedFilesNotSorted, FolderNames(live.ProtectedDirsNotSorted), true);
			NotifyObservers();
		}

		/// <summary>
		/// The managers end each folder in a backslash; the lists keep folders as the other
		/// callers give them, without it ("c:\docs\" is kept as "c:\docs", a drive "c:\" stays).
		/// </summary>
		private static StringCollection FolderNames(StringCollection dirs)
		{
			StringCollection folders = new StringCollection();
			foreach (string dir in dirs)
				folders.Add(dir.EndsWith(":\\") ? dir : ProtectManager.SeppRemove(dir));
			return folders;
		}

		/// <summary>
		/// The observer is notified (UPDATE_CACHE) after each change of the lists.
		/// </summary>
		public static void Register(IOverlayObserver observer)
		{
			lock (_observers)
				_observers.Add(observer);
		}

		private static StringCollection GetList(string sql, string login)
		{
			StringCollection list = new StringCollection();
			DataTable table = DBManager.GetDataTable(sql, login);
			if (table != null)
			{
				foreach (DataRow row in table.Rows)
					list.Add((string)row[0]);
			}
			return list;
		}

		private static void Replace(string login, StringCollection files, StringCollection folders, bool live)
		{
			StringCollection oldFiles = live ? GetLiveProtectFiles(login) : GetProtectFiles(login);
			StringCollection oldFolders = live ? GetLiveProtectFolders(login) : GetProtectFolders(login);
			StringCollection goneFiles = new StringCollection();
			StringCollection goneFolders = new StringCollection();
			foreach (string file in oldFiles)
			{
				if (!files.Contains(file))
					goneFiles.Add(file);
			}
			foreach (string folder in oldFolders)
			{
				if (!folders.Contains(folder))
					goneFolders.Add(folder);
			}
			Delete(login, goneFiles, goneFolders, live);
			Insert(login, files, folders, live);
		}

		private static void Add(string login, StringCollection files, StringCollection folders, bool live)
		{
			Insert(login, files, folders, live);
			NotifyObservers();
		}

		private static void Remove(string login, StringCollection files, StringCollection folders, bool live)
		{
			Delete(login, files, folders, live);
			NotifyObservers();
		}

		private static void Insert(string login, StringCollection files, StringCollection folders, bool live)
		{
			DBManager.ExecuteNonQueryForEach(
				@"INSERT INTO tbl_protect (tUserName, tFileName, bLive) SELECT ?, ?, ?
				WHERE NOT EXISTS (SELECT 1 FROM tbl_protect WHERE tUserName = ? AND tFileName = ? AND bLive = ?)",
				Values(login, files, live, true));
			DBManager.ExecuteNonQueryForEach(
				@"INSERT INTO tbl_dirlist (tUserName, tDirName, bLive) SELECT ?, ?, ?
				WHERE NOT EXISTS (SELECT 1 FROM tbl_dirlist WHERE tUserName = ? AND tDirName = ? AND bLive = ?)",
				Values(login, folders, live, true));
		}

		private static void Delete(string login, StringCollection files, StringCollection folders, bool live)
		{
			DBManager.ExecuteNonQueryForEach("DELETE FROM tbl_protect WHERE tUserName = ? AND tFileName = ? AND bLive = ?",
				Values(login, files, live, false));
			DBManager.ExecuteNonQueryForEach("DELETE FROM tbl_dirlist WHERE tUserName = ? AND tDirName = ? AND bLive = ?",
				Values(login, folders, live, false));
		}

		/// <summary>
		/// The values of one statement per path: login, path, live (twice over for the inserts).
		/// Paths are kept in backslash form (off Windows "/tmp/a.txt" is kept as "\tmp\a.txt").
		/// </summary>
		private static List<object[]> Values(string login, StringCollection paths, bool live, bool twice)
		{
			List<object[]> rows = new List<object[]>();
			if (paths != null)
			{
				foreach (string name in paths)
				{
					string path = name.Replace(System.IO.Path.DirectorySeparatorChar, '\\');
					rows.Add(twice ? new object[] { login, path, live, login, path, live } : new object[] { login, path, live });
				}
			}
			return rows;
		}

		private static void NotifyObservers()
		{
			IOverlayObserver[] observers;
			lock (_observers)
				observers = _observers.ToArray();
			foreach (IOverlayObserver observer in observers)
			{
				try
				{
					observer.Notify(OverlayMessage.UPDATE_CACHE);
				}
				catch (Exception ex)
				{
					SysLog.LogError(ex, "Overlay observer failed");
				}
			}
		}
	}
}
