/*
 * Tracks which folders and files are protected, with folders stored with a trailing backslash and
 * files without one. A protected folder covers everything under it through a prefix match. The
 * public add and remove methods normalise paths and pass them to AddPath and RemovePath, which
 * keep the two sets from overlapping and raise ChangeValue and ChangeState. Removing a path inside
 * a protected folder uses DataProvider to split that folder's protection into its remaining
 * children. With RecursiveTop set, adding a path merges fully protected parents into one folder
 * entry, and StateDir turns both sets into tri-state check states.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Specialized;

namespace PrinoVik
{
	public class ProtectManager
	{
		/// <summary>
		/// SeppAdd gives each entry a trailing backslash, so a prefix test matches only real
		/// descendants: "C:\A\" covers "C:\A\x.txt" but not "C:\AB\x.txt".
		/// </summary>
		private StringCollection protect_dirs = new StringCollection();
		/// <summary>
		/// Individually protected files, stored without a trailing backslash; AddPath never adds a
		/// file that an entry of protect_dirs already covers.
		/// </summary>
		private StringCollection protect_files = new StringCollection();
		/// <summary>
		/// Lists a folder's child folders and file items; RemovePath needs it to split an ancestor,
		/// and AddPath needs it when RecursiveTop is set.
		/// </summary>
		private ITreeDataProvider iData;
		private bool recursiveTop;

		public ProtectManager()
		{
		}

		/// <summary>
		/// Walks the copies returned by the NotSorted properties, because removing from a
		/// StringCollection while enumerating it makes the enumerator throw. Each removed entry
		/// raises both events, with isFile false for folders and true for files.
		/// </summary>
		public void Clear()
		{
			StringCollection sc = this.ProtectedDirsNotSorted;
			foreach (string dir in sc)
			{
				this.protect_dirs.Remove(dir);
				OnChangeState(dir, false);
				OnChangeValue(dir, false);
			}
			sc = this.ProtectedFilesNotSorted;
			foreach (string file in sc)
			{
				this.protect_files.Remove(file);
				OnChangeState(file, true);
				OnChangeValue(file, true);
			}
		}

		#region Change State Events
		/// <summary>
		/// ChangeState names the topmost path whose shown state changed, such as a split or merged
		/// ancestor; ChangeValue names the path that was added or removed.
		/// </summary>
		public event ChangeStateEventHandler ChangeState;
		public event ChangeStateEventHandler ChangeValue;

		public class ProtectEventArgs : EventArgs
		{
			private string _path;
			private bool _isFile;

			public ProtectEventArgs(string path, bool isFile)
			{
				this._path = path;
				this._isFile = isFile;
			}

			public string Path
			{
				get
				{
					return this._path;
				}
			}

			public bool IsFile
			{
				get
				{
					return this._isFile;
				}
			}
		}

		public delegate void ChangeStateEventHandler(object sender, ProtectEventArgs e);

		/// <summary>
		/// A ProtectEventArgs is built only when a handler is attached.
		/// </summary>
		protected virtual void OnChangeState(string path, bool isFile)
		{
			if (ChangeState != null)
			{
				ProtectEventArgs e= new ProtectEventArgs(path, isFile);
				ChangeState(this, e);
			}
		}

		protected virtual void OnChangeValue(string path, bool isFile)
		{
			if (ChangeValue != null)
			{
				ProtectEventArgs e= new ProtectEventArgs(path, isFile);
				ChangeValue(this, e);
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// An empty path is ignored, and the backslash is appended so that "C:\A" and "C:\A\"
		/// become the same entry.
		/// </summary>
		public void AddProtectDir(string dirPath)
		{
			if (dirPath.Length == 0)
			{
				return;
			}
			this.AddPath(SeppAdd(dirPath), false);
		}

		public void AddProtectDirs(StringCollection dirPaths)
		{
			foreach (string dirPath in dirPaths)
			{
				this.AddProtectDir(dirPath);
			}
		}

		/// <summary>
		/// A trailing backslash is stripped, so "C:\A\f.txt\" is stored as "C:\A\f.txt".
		/// </summary>
		public void AddProtectFile(string filePath)
		{
			if (filePath.Length == 0)
			{
				return;
			}
			this.AddPath(SeppRemove(filePath), true);
		}

		public void AddProtectFiles(StringCollection files)
		{
			foreach (string filePath in files)
			{
				this.AddProtectFile(filePath);
			}
		}

		public void RemoveProtectDir(string dirPath)
		{
			if (dirPath.Length == 0)
			{
				return;
			}
			this.RemovePath(SeppAdd(dirPath), false);
		}

		public void RemoveProtectDirs(StringCollection dirPaths)
		{
			foreach (string dirPath in dirPaths)
			{
				this.RemoveProtectDir(dirPath);
			}
		}

		public void RemoveProtectFile(string filePath)
		{
			if (filePath.Length == 0)
			{
				return;
			}
			this.RemovePath(SeppRemove(filePath), true);
		}

		public void RemoveProtectFiles(StringCollection files)
		{
			foreach (string filePath in files)
			{
				this.RemoveProtectFile(filePath);
			}
		}

		/// <summary>
		/// Looks only at individually protected files, not at protect_dirs, and dirPath is
		/// prefix-matched exactly as given, with no backslash added.
		/// </summary>
		public bool IsAnyProtectedFilesInside(string dirPath)
		{
			foreach (string path in this.protect_files)
			{
				if (path.IndexOf(dirPath) == 0)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns true if any folder holds an individually protected file, or if any listed file
		/// is itself in protect_files by exact match. A file covered only through a protected
		/// folder does not count.
		/// </summary>
		public bool IsAnyProtectedFilesInside(StringCollection dirs, StringCollection files)
		{
			foreach (string dirPath in dirs)
			{
				if (this.IsAnyProtectedFilesInside(dirPath))
				{
					return true;
				}
			}
			foreach (string filePath in files)
			{
				if (this.protect_files.Contains(filePath))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns a new collection of the protected folders at or below parentFolder. "C:\A" is
		/// normalised to "C:\A\", so a protected "C:\A\" is included and "C:\AB\" is not.
		/// </summary>
		public StringCollection GetProtectedFolders(string parentFolder)
		{
			parentFolder = SeppAdd(parentFolder);
			StringCollection folders = new StringCollection();
			foreach (string folderPath in this.protect_dirs)
			{
				if (folderPath.IndexOf(parentFolder) == 0)
				{
					folders.Add(folderPath);
				}
			}
			return folders;
		}

		/// <summary>
		/// Applies the same prefix rule as GetProtectedFolders to the individually protected files.
		/// </summary>
		public StringCollection GetProtectedFiles(string parentFolder)
		{
			parentFolder = SeppAdd(parentFolder);
			StringCollection files = new StringCollection();
			foreach (string filePath in protect_files)
			{
				if (filePath.IndexOf(parentFolder) == 0)
				{
					files.Add(filePath);
				}
			}
			return files;
		}

		/// <summary>
		/// Удаляет до конца все подпути пути указанного элемента
		/// </summary>
		/// <param name="remove_path">Путь к удаляемому элементу</param>
		/// <param name="isFile">true - если remove_path есть файл</param>
		private void RemoveMyselfAndSubpaths(string remove_path, bool isFile)
		{
			if (isFile)
			{
				protect_files.Remove(remove_path);
			}
			// A folder path (ending in a backslash) takes everything under it, a file path only
			// itself: removing "C:\A\f.txt" keeps "C:\A\f.txt.bak".
			bool isFolder = remove_path.EndsWith("\\");
			for (int i = 0; i < this.protect_dirs.Count; i++)
			{
				string removingPath = this.protect_dirs[i];
				if (removingPath == remove_path || (isFolder && removingPath.IndexOf(remove_path) == 0))
				{
					this.protect_dirs.Remove(removingPath);
					// Remove shifts the next entry into index i, so i is stepped back to test that
					// entry instead of skipping it.
					i--;
				}
			}
			for (int i = 0; i < this.protect_files.Count; i++)
			{
				string removingPath = this.protect_files[i];
				if (removingPath == remove_path || (isFolder && removingPath.IndexOf(remove_path) == 0))
				{
					this.protect_files.Remove(removingPath);
					i--;
				}
			}
		}

		/// <summary>
		/// Находит корневую (близнюю) защиту данного пути и осуществляет соответственную работу
		/// </summary>
		/// <param name="path">Путь для удаления защиты</param>
		/// <param name="isFile">true - если path есть файл</param>
		private void RemovePath(string path, bool isFile)
		{
			// Clearing path and everything under it first means a directly protected path needs
			// nothing more, and a later split cannot leave stale nested entries.
			this.RemoveMyselfAndSubpaths(path, isFile);
			string rootDir = null;
			// AddPath drops nested folders before it adds one, so the first protected folder that
			// prefixes path is the ancestor covering it.
			foreach (string saveDir in protect_dirs)
			{
				if (path.IndexOf(saveDir) == 0)
				{
					rootDir = saveDir;
					break;
				}
			}
			// With no covering ancestor, the path was either protected directly or not at all, so
			// only its own events are raised.
			if (rootDir == null)
			{
				this.OnChangeState(path, isFile);
				this.OnChangeValue(path, isFile);
				return;
			}
			// Replaces the covering ancestor level by level: at each level, siblings and file
			// items off the route to path are protected one by one, and the child on the route
			// becomes the next level. For example, with "C:\A\" protected, removing "C:\A\B\f.txt"
			// drops "C:\A\" and protects the other contents of "C:\A\". It then moves to
			// "C:\A\B\", protects everything there except f.txt, and stops once rootDir equals
			// path.
			this.protect_dirs.Remove(rootDir);
			string oldRoot = rootDir;
			// The loop also ends when no child or item prefixes path, because new_root then stays
			// null.
			while (path != rootDir && rootDir != null)
			{
				string new_root = null;

				StringCollection childs = iData.GetChildsForNode(rootDir);

				foreach (string childDir in childs)
				{
					string childPath = childDir;
					if (path.IndexOf(childPath) == 0)
					{
						new_root = childPath;
					}
					else
					{
						this.protect_dirs.Add(childPath);
					}
				}
				ArrayList protect_files_in_current = iData.GetItemsForNode(rootDir);

				foreach (object item in protect_files_in_current)
				{
					string itemTag = this.iData.GetSubItemsForItem(item).Tag.ToString();
					// For a file, the item must equal path; for a folder, an item that prefixes
					// path is followed.
					if ((isFile && path == itemTag) || (!isFile && path.IndexOf(itemTag) == 0))
					{
						new_root = itemTag;
					}
					else
					{
						this.protect_files.Add(itemTag);
					}
				}
				rootDir = new_root;
			}
			// oldRoot is the folder that went from covering to partial, so ChangeState goes to it
			// while ChangeValue names the removed path.
			this.OnChangeState(oldRoot, isFile);
			this.OnChangeValue(path, isFile);
		}

		/// <summary>
		/// Добавляет защиту для данного пути (если он защищен уже, то защита не расширяется)
		/// </summary>
		/// <param name="path">Путь к добавляемому элементу</param>
		/// <param name="isFile">true - если path есть файл</param>
		private void AddPath(string path, bool isFile)
		{
			// A path already covered by a protected folder is left unchanged, and no event is
			// raised.
			foreach (string saveDir in this.protect_dirs)
			{
				if (path.IndexOf(saveDir) == 0)
				{
					return;
				}
			}
			if (isFile)
			{
				// A file that is already listed returns early, with no events.
				if (this.protect_files.Contains(path))
				{
					return;
				}
				this.protect_files.Add(path);
			}
			else
			{
				// Nested folder entries are dropped first because the new folder covers them,
				// which keeps the sets from overlapping.
				this.RemoveMyselfAndSubpaths(path, false);
				this.protect_dirs.Add(path);
			}
			this.OnChangeValue(path, isFile);

			// Walks upward from path. A parent whose child folders are all in protect_dirs and
			// whose file items are all in protect_files is merged into a single folder entry. A
			// folder with no children and no items passes both tests. The walk stops at the first
			// parent that fails, or when no backslash is left.
			if (recursiveTop)
			{
				string current_dir = SeppRemove(path);
				int pos_sep = current_dir.LastIndexOf('\\');
				while (pos_sep != -1)
				{
					// Starting from "C:\A\B\", SeppRemove gives "C:\A\B", and the last backslash
					// at position 4 yields "C:\A\". After a merge the next step yields "C:\"; then
					// "C:" has no backslash and the loop ends.
					current_dir = current_dir.Substring(0, pos_sep + 1);
					bool all_contains = true;

					StringCollection childs = iData.GetChildsForNode(current_dir);

					foreach (string child in childs)
					{
						if (!this.protect_dirs.Contains(child))
						{
							all_contains = false;
							break;
						}
					}
					if (!all_contains)
					{
						break;
					}
					ArrayList items = this.iData.GetItemsForNode(current_dir);

					foreach (object item in items)
					{
						string itemPath = this.iData.GetSubItemsForItem(item).Tag.ToString();
						if (!this.protect_files.Contains(itemPath))
						{
							all_contains = false;
							break;
						}
					}
					if (!all_contains)
					{
						break;
					}

					// The children's entries are removed before current_dir is added, so one entry
					// stands for the whole folder.
					this.RemoveMyselfAndSubpaths(current_dir, isFile);
					this.protect_dirs.Add(current_dir);
					OnChangeState(current_dir, false);
					current_dir = SeppRemove(current_dir);
					pos_sep = current_dir.LastIndexOf('\\');
				}
			}
			// ChangeState for the added path fires only after any upward merge has finished.
			this.OnChangeState(path, isFile);
		}
		#endregion

		#region Sepps
		/// <summary>
		/// Appends a backslash unless one is already there: "C:\A" becomes "C:\A\", and an empty
		/// string becomes "\".
		/// </summary>
		public static string SeppAdd(string path)
		{
			if (path.Length != 0 && path[path.Length - 1] == '\\')
			{
				return path;
			}
			return path + "\\";
		}

		/// <summary>
		/// Strips at most one trailing backslash; an empty string and "C:\A" come back unchanged.
		/// </summary>
		public static string SeppRemove(string path)
		{
			if (path.Length == 0)
			{
				return path;
			}
			if (path[path.Length - 1] == '\\')
			{
				return path.Substring(0, path.Length - 1);
			}
			return path;
		}
		#endregion

		#region Validation Methods
		/// <summary>
		/// Returns Checked when dir or an ancestor is protected, Indeterminate when some protected
		/// folder or file lies below it, and Unchecked otherwise.
		/// </summary>
		public CheckState StateDir(string dir)
		{
			dir = SeppAdd(dir);
			if (this.IsProtectDir(dir))
			{
				return CheckState.Checked;
			}
			foreach (string protectDir in this.protect_dirs)
			{
				if (protectDir.IndexOf(dir) == 0)
				{
					return CheckState.Indeterminate;
				}
			}
			foreach (string protectFile in this.protect_files)
			{
				if (protectFile.IndexOf(dir) == 0)
				{
					return CheckState.Indeterminate;
				}
			}
			return CheckState.Unchecked;
		}

		public bool IsProtectDir(string dir)
		{
			dir = SeppAdd(dir);
			foreach (string saveDir in this.protect_dirs)
			{
				if (dir.IndexOf(saveDir) == 0)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// file is matched as given: it counts if a protected folder prefixes it or if it appears
		/// exactly in protect_files.
		/// </summary>
		public bool IsProtectFile(string file)
		{
			foreach (string saveDir in this.protect_dirs)
			{
				if (file.IndexOf(saveDir) == 0)
				{
					return true;
				}
			}
			return this.protect_files.Contains(file);
		}
		#endregion

		#region Helper User Properties
		/// <summary>
		/// Returns a copy, so callers such as Clear can change the sets while iterating over it.
		/// </summary>
		public StringCollection ProtectedDirsNotSorted
		{
			get
			{
				StringCollection pd = new StringCollection();
				foreach (string dir in this.protect_dirs)
				{
					pd.Add(dir);
				}
				return pd;
			}
		}

		public StringCollection ProtectedFilesNotSorted
		{
			get
			{
				StringCollection pf = new StringCollection();
				foreach (string file in this.protect_files)
				{
					pf.Add(file);
				}
				return pf;
			}
		}

		/// <summary>
		/// Sorts a copy by insertion: each folder goes before the first entry that String.Compare,
		/// using the current culture, reports as greater. Equal strings therefore keep their
		/// original order, and the cost grows with the square of the count.
		/// </summary>
		public StringCollection SortedProtectedDirs
		{
			get
			{
				StringCollection pd = new StringCollection();
				foreach (string savedDir in this.protect_dirs)
				{
					int i = 0;
					foreach (string temp in pd)
					{
						if (String.Compare(temp, savedDir) == 1)
						{
							break;
						}
						i++;
					}
					pd.Insert(i, savedDir);
				}
				return pd;
			}
		}

		/// <summary>
		/// Uses the same insertion sort as SortedProtectedDirs, applied to protect_files.
		/// </summary>
		public StringCollection SortedProtectedFiles
		{
			get
			{
				StringCollection pf = new StringCollection();
				foreach (string savedFile in protect_files)
				{
					int i = 0;
					foreach (string temp in pf)
					{
						if (String.Compare(temp, savedFile) == 1)
						{
							break;
						}
						i++;
					}
					pf.Insert(i, savedFile);
				}
				return pf;
			}
		}

		/// <summary>
		/// Must be set before RemovePath splits a protected ancestor, or before AddPath walks
		/// upward with RecursiveTop set.
		/// </summary>
		public ITreeDataProvider DataProvider
		{
			get
			{
				return this.iData;
			}
			set
			{
				this.iData = value;
			}
		}

		/// <summary>
		/// When true, AddPath merges fully protected parent folders into a single folder entry.
		/// </summary>
		public bool RecursiveTop
		{
			get
			{
				return this.recursiveTop;
			}
			set
			{
				this.recursiveTop = value;
			}
		}
		#endregion
	}
}
