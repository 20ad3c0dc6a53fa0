/*
 * Shows the current user's folder settings in read-only text boxes, which can be changed only
 * through a folder browser dialog, and writes them back when the hosting editor ends the edit. The
 * constructor loads a UserSettings instance for Global.Login once and keeps it in userSettings.
 * LoadOptions copies its values into the boxes, and EndEdit copies the boxes back, creates missing
 * folders and saves. CancelEdit refills the boxes from that same in-memory object, not from
 * storage.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DorbeVex.Common;
using SOSLibrary;
using Application = DorbeVex.Common.Settings.Application;

namespace SStorageLib.Controls.Options
{
	public partial class FolderOptions : UserControl, IEditableObject
	{
		private readonly UserSettings userSettings;

		public FolderOptions()
		{
			InitializeComponent();
			userSettings = UserSettings.Load(Global.Login);
			LoadOptions();

			btnSelectLocalBackupFolder.Focus();
		}

		private void LoadOptions()
		{
			tbLocalBackupFolder.Text = userSettings.FolderLocalBackup;
			tbRecoveryFolder.Text = userSettings.FolderRecovery;
			tbTempFolder.Text = userSettings.FolderTemp;
			tbCacheFolder.Text = userSettings.FolderCache;
			tbPackagesFolder.Text = userSettings.FolderPackages;
		}

		/// <summary>
		/// Appends the subfolder unless the chosen folder's last segment already equals it,
		/// ignoring case, so picking the same folder again does not nest it. Example: with
		/// subfolder "X Temp", picking C:\Data gives C:\Data\X Temp, while picking C:\data\x temp
		/// is returned unchanged.
		/// </summary>
		private static string WithSubfolder(string selectedPath, string subfolder)
		{
			return string.Equals(Path.GetFileName(selectedPath), subfolder, StringComparison.OrdinalIgnoreCase)
				? selectedPath
				: Path.Combine(selectedPath, subfolder);
		}

		/// <summary>
		/// The backup and recovery paths are stored exactly as picked; only the temp, cache and
		/// packages paths get a named subfolder appended.
		/// </summary>
		private void btnSelectLocalBackupFolder_Click(object sender, EventArgs e)
		{
			var dlg = new FolderBrowserDialog {SelectedPath = tbLocalBackupFolder.Text};
			var res = dlg.ShowDialog();

			if (res == DialogResult.OK)
				tbLocalBackupFolder.Text = dlg.SelectedPath;
		}

		private void btnSelectRecoveryFolder_Click(object sender, EventArgs e)
		{
			var dlg = new FolderBrowserDialog {SelectedPath = tbRecoveryFolder.Text};
			var res = dlg.ShowDialog();

			if (res == DialogResult.OK)
				tbRecoveryFolder.Text = dlg.SelectedPath;
		}

		private void btnSelectTempFolder_Click(object sender, EventArgs e)
		{
			var dlg = new FolderBrowserDialog {SelectedPath = tbTempFolder.Text};
			var res = dlg.ShowDialog();

			if (res == DialogResult.OK)
				tbTempFolder.Text = WithSubfolder(dlg.SelectedPath, Application.ApplicationName + " Temp");
		}

		private void btnSelectCacheFolder_Click(object sender, EventArgs e)
		{
			var dlg = new FolderBrowserDialog {SelectedPath = tbCacheFolder.Text};
			var res = dlg.ShowDialog();

			if (res == DialogResult.OK)
				tbCacheFolder.Text = WithSubfolder(dlg.SelectedPath, Application.ApplicationName + " Cache");
		}

		private void btnSelectPackagesFolder_Click(object sender, EventArgs e)
		{
			var dlg = new FolderBrowserDialog {SelectedPath = tbPackagesFolder.Text};
			var res = dlg.ShowDialog();

			if (res == DialogResult.OK)
				tbPackagesFolder.Text = WithSubfolder(dlg.SelectedPath, Application.ApplicationName + " Packages");
		}

		public void BeginEdit() {}

		public void CancelEdit()
		{
			LoadOptions();
		}

		public void EndEdit()
		{
			userSettings.FolderLocalBackup = tbLocalBackupFolder.Text;
			userSettings.FolderRecovery = tbRecoveryFolder.Text;
			userSettings.FolderTemp = tbTempFolder.Text;
			userSettings.FolderCache = tbCacheFolder.Text;
			userSettings.FolderPackages = tbPackagesFolder.Text;

			// Only these three folders are created here; the backup and recovery paths are saved
			// without a check. If CreateDirectory throws, for example on an empty path,
			// userSettings already holds the new values but Save is not reached.
			if (!Directory.Exists(userSettings.FolderTemp))
				Directory.CreateDirectory(userSettings.FolderTemp);
			
			if (!Directory.Exists(userSettings.FolderCache))
				Directory.CreateDirectory(userSettings.FolderCache);

			if (!Directory.Exists(userSettings.FolderPackages))
				Directory.CreateDirectory(userSettings.FolderPackages);

			userSettings.Save(Global.Login);
		}
	}
}
