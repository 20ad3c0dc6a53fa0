using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using BackupServer;
using LanriVo;
using NordaRix;
using SOSLibrary.SosClasses;

namespace SOSLibrary.Delete
{
	/// <summary>
	/// Asks whether the chosen files are to be deleted from the server, then deletes them with all
	/// their versions and drops them from the recovery catalogue.
	/// </summary>
	public class DeleteForm : Form
	{
		private readonly Label lblQuestion = new Label();
		private readonly Button btnYes = new Button();
		private readonly Button btnNo = new Button();

		private DeleteForm(int count)
		{
			Text = AppSettings.ApplicationName;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(380, 110);

			lblQuestion.Text = string.Format("Delete {0} file(s) with all their versions from the server? They cannot be recovered afterwards.", count);
			lblQuestion.SetBounds(12, 12, 356, 50);
			btnYes.Text = "&Yes";
			btnYes.DialogResult = DialogResult.Yes;
			btnYes.SetBounds(200, 72, 80, 26);
			btnNo.Text = "&No";
			btnNo.DialogResult = DialogResult.No;
			btnNo.SetBounds(288, 72, 80, 26);
			Controls.AddRange(new Control[] { lblQuestion, btnYes, btnNo });
			AcceptButton = btnYes;
			CancelButton = btnNo;
		}

		/// <summary>
		/// Deletes files given as lists of their VlistPKs (one list per file). True when the files
		/// were deleted.
		/// </summary>
		public static bool DeleteFiles(Form owner, Account account, StringCollectionCollection files)
		{
			List<string> vlists = new List<string>();
			foreach (StringCollection file in files)
			{
				foreach (string vlist in file)
					if (!vlists.Contains(vlist))
						vlists.Add(vlist);
			}
			return Delete(owner, account, vlists, files.Count);
		}

		/// <summary>
		/// Deletes the files of selected versions ("VlistPK|VersionNumber"). True when the files
		/// were deleted.
		/// </summary>
		public static bool DeleteFiles(Form owner, Account account, StringCollection selected)
		{
			List<string> vlists = new List<string>();
			foreach (string item in selected)
			{
				string vlist = item.Split('|')[0];
				if (!vlists.Contains(vlist))
					vlists.Add(vlist);
			}
			return Delete(owner, account, vlists, vlists.Count);
		}

		private static bool Delete(Form owner, Account account, List<string> vlists, int count)
		{
			if (vlists.Count == 0)
				return false;
			using (DeleteForm form = new DeleteForm(count))
			{
				if (form.ShowDialog(owner) != DialogResult.Yes)
					return false;
			}
			try
			{
				ServerStore store = ServerClient.Open();
				AccountRecord record = ServerClient.SignIn(store, account);
				foreach (string vlist in vlists)
				{
					store.DeleteFile(record.Id, Convert.ToInt64(vlist));
					DBManager.ExecuteNonQuery("DELETE FROM tbl_Recover WHERE id_account = ? AND tVlistpk = ?", record.Id, vlist);
				}
				return true;
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "Deleting {0} files of {1}", vlists.Count, account.Login);
				SOSMessageBox.Show(owner, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}
	}
}
