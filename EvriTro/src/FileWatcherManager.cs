using System.Collections.Specialized;
using System;
using System.Collections;
using SOSLibrary;
using LanriVo;
using SOSLibrary.SosClasses;

namespace EvriTro
{
	/// <summary>
	/// Summary description for FileWatcherManager.
	/// </summary>
	public class FileWatcherManager
	{
		private SOSFileWatcher _axFileWatcher;

		public FileWatcherManager(SOSFileWatcher axFileWatcher)
		{
			_axFileWatcher = axFileWatcher;
		}

		/// <summary>
		/// Инициализирует наблюдение за папками и файлами
		/// </summary>
		public void InitFileWatching()
		{
			SysLog.Trace(TypeLog.DEBUG,"Try to get LiveProtect files from ProtectLists service");
			StringCollection files = ProtectListsService.GetLiveProtectFiles(Program.Login);
	
			SysLog.Trace(TypeLog.DEBUG, string.Format("Result collection contains {0} files", files.Count));
			foreach (string fileName in files)
			{
				// Only paths that exist at startup are watched here; the periodic refresh adds
				// listed paths without this check.
				if (System.IO.File.Exists(fileName))
				{
					_axFileWatcher.WatchFile(fileName);
					SysLog.Trace(TypeLog.DEBUG,"File was added for live protecting: " + fileName);
				}
			}

			SysLog.Trace(TypeLog.DEBUG,"Try to get LiveProtect folders from ProtectLists service");

		}


		/// <summary>
		/// Обновляет списки наблюдаемых папок и файлов
		/// </summary>
		public void RefreshProtect()
		{
			SysLog.Trace(TypeLog.DEBUG, "RefreshProtect...");
			RefreshProtectFiles();
		}

		private void RefreshProtectFiles()
		{
			SysLog.Trace(TypeLog.DEBUG,"RefreshProtectFiles...");
			// Any failure is logged and this pass is dropped; the next timer tick or signal
			// retries the whole refresh.
			try
			{
				StringCollection files = ProtectListsService.GetLiveProtectFiles(Program.Login);
				Hashtable filesFromList = new Hashtable();
				Hashtable filesFromWatcher = new Hashtable();

				//Подключаем файлы, что еще не подключены для наблюдения 

				foreach (string fileName in files)
				{
					// Hashtable.Add throws on a duplicate key, so two list entries differing only
					// in case abort this pass.
					filesFromList.Add(fileName.ToLower(), null);
					if (!_axFileWatcher.GetWatchFileList.ContainsKey(fileName))
					{
						_axFileWatcher.WatchFile(fileName);
					}
				}

				// Keys are copied first (the watcher's own key as the value) so UnwatchFile is never
				// called while the watcher's own list is being enumerated.
				foreach (string fileName in _axFileWatcher.GetWatchFileList.Keys)
				{
					filesFromWatcher.Add(fileName.ToLower(), fileName);
				}

				foreach (string fileName in filesFromWatcher.Keys)
				{
					if (!filesFromList.ContainsKey(fileName))
					{
						_axFileWatcher.UnwatchFile((string)filesFromWatcher[fileName]);
					}
				}

			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "Error in RefreshProtectFiles");
			}
		}
	}
}
