/*
 * Backs up changed files through LiveProtect. If the upload agent is already running, paths are
 * queued in a collection instead. The agent is started with that collection whenever it is not
 * running.
 */
using System;
using System.Collections.Specialized;
using LanriVo;
using System.IO;
using SOSLibrary;
using SOSLibrary.SosClasses;

namespace EvriTro
{
	/// <summary>
	/// Summary description for ProtectEngine.
	/// </summary>
	public class ProtectEngine
	{
		public ProtectEngine()
		{
		}

		private StringCollection _filesToProtect = new StringCollection();

		private void AddFileToProtect(string fileName)
		{
			SysLog.Trace(TypeLog.DEBUG, "Try to add file to protect: " + fileName);
			FileInfo fi = new FileInfo(fileName);
            // Temporary files are ignored: a name with a ".tmp" extension, or any name containing
            // '~' such as "~$report.doc".
            if (fi.Extension == ".tmp" || fi.Name.IndexOf('~') >= 0)
            {
                return;
            }
			
			//Если подтоколирование уже запущено - то добавляем название файла в коллекцию
			//для последующей обработки
			if (SosUploadAgentProcess.SosUploadAgentIsRuning)
			{
				// The same collection is handed to SosUploadAgentProcess when it is started, which
				// is where queued paths end up.
				_filesToProtect.Add(fileName);
				SysLog.Trace(TypeLog.DEBUG, "File was added to strings collection: " + fileName);
				return;
			}
		
			SysLog.Trace(TypeLog.DEBUG, "Write file into LiveBackup: " + fileName);
			LiveProtect.WriteFileIntoLiveBackup(fileName, Program.Login);
		}

		private void FolderLiveBackup( DirectoryInfo di)
		{
			SysLog.Trace(TypeLog.DEBUG, "Try to add folder to protect: " + di.FullName);
			// Files in this folder are handled first, then each subfolder in turn, depth-first.
			FileInfo[] fis = di.GetFiles();
			SysLog.Trace(TypeLog.DEBUG, "Files in folder: " + fis.Length);
			foreach (FileInfo fi in fis)
			{
				AddFileToProtect(fi.FullName);
			}

			DirectoryInfo[] dis = di.GetDirectories();
			SysLog.Trace(TypeLog.DEBUG, "Subfolders in folder: " + dis.Length);
			foreach (DirectoryInfo dinext in dis)
			{
				FolderLiveBackup(dinext);
			}
		}

		public void WriteFileAndStartLiveProtect(string fileName)
		{
			// This runs before the start check. If no agent is running, the file is written
			// directly, and only afterwards is an agent started.
			AddFileToProtect(fileName);

			if (!SosUploadAgentProcess.SosUploadAgentIsRuning)
			{
				SosUploadAgentProcess sosUploadAgent = new SosUploadAgentProcess(_filesToProtect);
				sosUploadAgent.Start();

			}
		}
		public void WriteFolderAndStartLiveProtect(string folderName)
		{
			// Every file in the tree goes through AddFileToProtect, so the temporary-file filter
			// and queueing apply to each one.
			FolderLiveBackup(new DirectoryInfo(folderName));

			if (!SosUploadAgentProcess.SosUploadAgentIsRuning)
			{
				SosUploadAgentProcess sosUploadAgent = new SosUploadAgentProcess(_filesToProtect);
				sosUploadAgent.Start();

			}
		}
	}
}
