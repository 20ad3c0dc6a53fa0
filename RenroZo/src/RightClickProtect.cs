/*
 * Builds the right-click menu caption, splits the clicked paths into folders and files for
 * RightClick.Protect, and lists protected files. Failures are logged and shown or swallowed rather
 * than thrown.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NordaRix;
using SOSLibrary.SosClasses;
using LanriVo;

namespace RenroZo
{
	[ComVisible(false)]
	public class RightClickProtect : IRightClickProtect
	{
		public string get_ProtectMenuName()
		{
			Services.FW11_GDI_BugFix();
			return string.Format(Properties.Resources.RightClickProtectMenuName, AppSettings.ApplicationCaption);
		}

		public void Protect(string[] pathList)
		{
			try
			{
				StringCollection filesList;
				StringCollection foldersList;

				SeparateFilesFolders(pathList, out filesList, out foldersList);

				// A success box appears only when Protect returns true; a false return shows
				// nothing.
				if (RightClick.Protect(foldersList, filesList))
					SOSMessageBox.Show(null, Properties.Resources.MB_SuccessfullyProtected, get_ProtectMenuName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "RightClickProtect.Protect");
				SOSMessageBox.Show(null, Properties.Resources.MB_ErrorProtected, get_ProtectMenuName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Any exception is logged and becomes an empty string, so callers cannot tell a failure
		/// from an empty list.
		/// </summary>
		public string GetProtectedFilesList()
		{
			try
			{ return RightClick.GetProtectedFilesList(); }
			catch (Exception ex)
			{
				SysLog.LogError(ex, "RightClickProtect.GetProtectedFilesList error");
				return string.Empty;
			}
		}

		private static void SeparateFilesFolders(string[] pathList, out StringCollection fileList, out StringCollection folderList)
		{
			fileList = new StringCollection();
			folderList = new StringCollection();

			// A path counts as a folder only if a directory exists there; anything else, including
			// a missing path, goes to the file list.
			foreach (string path in pathList)
			{
				DirectoryInfo info = new DirectoryInfo(path);
				if (info.Exists)
					folderList.Add(path);
				else
					fileList.Add(path);
			}
		}

		/// <summary>
		/// Copies both arrays into new collections in their given order, without checking the disk.
		/// </summary>
		private static void ConvertFilesFolders(string[] filesArray, string[] foldersArray, out StringCollection fileList, out StringCollection folderList)
		{
			fileList = new StringCollection();
			folderList = new StringCollection();

			foreach (string file in filesArray)
				fileList.Add(file);

			foreach (string folder in foldersArray)
				folderList.Add(folder);
		}
	}
}
