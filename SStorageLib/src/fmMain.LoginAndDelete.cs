/*
 * Runs the main form's login, its reset of views, the wizard, navigation history, restore, delete
 * and layout saving. fmMain_Load hides the form and calls Login, which tries stored credentials,
 * then auto-login (both through SilentLogin), then the login dialog; on success it clears all
 * views, builds Global._Account and refills the explorer. FlFocused marks whether the tree (0) or
 * the file list (1) drives Recover and Delete, and tvFiles_Click sets it. alHistory and cmbHistory
 * are appended together, so a combo index can also index alHistory. fmMain_Closing writes layout
 * back to Config.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Win32;
using NordaRix;
using SOSLibrary;
using SOSLibrary.Delete;
using SOSLibrary.RecoveryInfo;
using SOSLibrary.SosClasses;
using CyveTix.Recovery;
using LanriVo;
using PrinoVik;
using XPExplorerBar;

namespace SStorageLib
{
	public partial class fmMain : NordaRix.SOSForm
	{
		/// <summary>
		/// The dialog's default folder ("Recover" under the startup path) is redirected to
		/// "RecoveredFiles", the folder Login creates. For example, C:\App\Recover becomes
		/// C:\App\RecoveredFiles. The match is exact, so a trailing backslash or different case
		/// keeps the chosen path. Search mode restores straight away; otherwise FlFocused decides
		/// what gets selected first, and any other FlFocused value restores nothing.
		/// </summary>
		private void sosbtnRecover_Click(object sender, EventArgs e)
		{
			fmRecoverTo fmr = new fmRecoverTo();
			fmr.ShowDialog();
			if (fmr.DialogResult != DialogResult.OK)
				return;

			string recPath = fmr.RecoveryPath;
			if (fmr.RecoveryPath == Application.StartupPath + "\\Recover")
				recPath = Application.StartupPath + "\\RecoveredFiles";
			if (btnSearchBackuped.Pushed)
			{
				_Restore(recPath, fmr.OriginalPathInclude);
				return;
			}
			if (FlFocused == 1)
			{
				if (lvFiles.Items.Count == 0)
					return;
				// With list focus and nothing selected, every list item is selected, so the whole
				// list is restored.
				if (lvFiles.SelectedItems.Count == 0)
					for (int i = 0; i<lvFiles.Items.Count; i++)
						lvFiles.Items[i].Selected = true;
				
				_Restore(recPath, fmr.OriginalPathInclude);
			}
			if (FlFocused == 0)
			{
				// With tree focus the list shows the selected node's contents, so all of it is
				// selected and restored whatever the earlier selection was.
				for (int i = 0; i<lvFiles.Items.Count; i++)
					lvFiles.Items[i].Selected = true;
				_Restore(recPath, fmr.OriginalPathInclude);
				return;
			}
		}

		/// <summary>
		/// A node with no Tag is taken to be a computer node and gives the machine name directly;
		/// any other node gets it from GetComputerNode.
		/// </summary>
		private void tvFiles_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (e.Node == null)
				return;
			if (e.Node.Tag == null)
				this.machine = e.Node.Text;
			else 
				machine = GetComputerNode(e.Node).Text;
			string resultPath = GetResultPath(e.Node, "");
			NodeExpand(e.Node);
			SetNode(e.Node, resultPath);
			// Selections made before the user has clicked the tree (flBeenClicked is false) update
			// the view but add no history entry.
			if (!this.flBeenClicked)
				return;

			// The combo item and the alHistory entry are added as a pair so their indices stay
			// equal; cmbHistory_SelectionChangeCommitted depends on this.
			cmbHistory.Items.Add(new NodeWrapper(e.Node, resultPath));
			cmbHistory.Text = new NodeWrapper(e.Node, resultPath).ToString();
			alHistory.Add(e.Node);
			// The new entry is the newest, so Forward is disabled and Back enabled.
			CurrentIndex = alHistory.Count - 1;
			btnBack.Enabled = true;
			btnForward.Enabled = false;
			// Level Up is enabled when the list is empty or its first item's image index is not 0.
			btnLevelUp.Enabled = lvFiles.Items.Count > 0 ? lvFiles.Items[0].ImageIndex != 0 : true;
			btnRecover.Enabled = true;
			lbRecover.Enabled = true;
			
		}

		private void cmbHistory_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			NodeWrapper type = (NodeWrapper)cmbHistory.SelectedItem;

			// The wrapper text must start with a bracketed machine name: for "[PC1] C:\Docs",
			// IndexOf gives 4 and Substring(1, 3) gives "PC1".
			int ddd = type.ToString().IndexOf(']');
			machine = type.ToString().Substring(1, ddd - 1);
			this.SetNode(type.Node, type.ToString());
			// The combo's selected index is used directly as the alHistory index, which holds
			// because both are appended in step.
			CurrentIndex = this.cmbHistory.SelectedIndex;
			TreeNode node = (TreeNode)alHistory[CurrentIndex];
			this.SelectNode(node);		
			// Back is enabled only when the entry is not the first.
			this.btnBack.Enabled = (CurrentIndex > 0);
			this.btnForward.Enabled = true;
			btnLevelUp.Enabled = lvFiles.Items.Count > 0 ? lvFiles.Items[0].ImageIndex != 0 : true; 
			btnDelete.Enabled = false;
			btnRecover.Enabled = true;
			lbDelete.Enabled = false;
			lbRecover.Enabled = true;
		}

		private void fmMain_Load(object sender, System.EventArgs e)
		{
			// Close is called here and the method returns at once; a failed Login also returns
			// early.
			if (flToExit)
			{
				this.Close();
				return;
			}

			// The form stays hidden while login runs, and the status panels are emptied before new
			// values arrive.
			this.Visible = false;
			flProtected = false;
			this.sbpnLogin.Text = "";
			this.sbpnAccountSize.Text = "";
			this.sbpnSpace.Text = "";
			this.sbpnCommon.Text = "";
			// The first launch positions the form once and clears the flag; later launches restore
			// either the maximized state or the saved size, with manual placement.
			if (LanriVo.Config.IsFirstLaunch)
			{
				this.FormPosition();
				LanriVo.Config.IsFirstLaunch = false;
			}
			else
				if (LanriVo.Config.IsMaximized)
				this.WindowState = FormWindowState.Maximized;
			else
			{
				this.Width = LanriVo.Config.FormWidth;
				this.Height = LanriVo.Config.FormHeight;
				this.WindowState = FormWindowState.Normal;
				this.StartPosition = FormStartPosition.Manual;
			}
			this.MakeMenuVisible(true);
			tcAll.SelectedIndex = 0;
			tcAll.SelectedTab = tcAll.TabPages[0];
			pnLocalBackup.Visible = false;
			lvResult.Items.Clear();
			alHistory.Clear();
			this.CurrentIndex = 0;
			tcAll.SelectedIndex = 0;
			if (lvFiles.Items != null && lvFiles.Items.Count > 0)
				lvFiles.Items.Clear();
			if (tvFiles.Nodes != null && tvFiles.Nodes.Count > 0)
				tvFiles.Nodes.Clear();
			// A failed or cancelled login ends the application.
			if (!Login(false, false))
			{
				Application.Exit();
				return;
			}

			// The main form is shown only when no wizard follows; a pending _sosFile forces the
			// wizard and is cleared so that it opens once.
			if (!Config.ShowWizard)
				this.Visible = true;
			if (Config.ShowWizard || _sosFile != null)
			{
				ShowWizard();
				_sosFile = null;
			}
			
			SysLog.Trace(SysLog.Type.INFO, "Show Main Form");
		}

		/// <summary>
		/// Loads and applies the proxy settings, then authenticates with Global.Login and
		/// Global.Password. After authentication it rebuilds Global.Proxy with those credentials
		/// and asks the server for the account status. Only a Valid status returns true and hands
		/// the account to compExplorer. Expired shows the expiry notice, while Disabled and every
		/// other status show the raw status text. A failed authentication returns false without any
		/// message.
		/// </summary>
		private bool SilentLogin()
		{
			InternetProxy proxy = new InternetProxy();
			proxy.Load();
			proxy.Apply();
			string error;
			AuthenticationResult authResult = Global.Proxy.AuthenticationUser(Global.Login, Global.Password,
				lbInfo,
				out error);
			if (authResult == AuthenticationResult.Authenticated)
			{
				Global.Proxy = Global.Proxy.ReCreateProxy(this, 
					Global.Login, Global.Password, lbInfo);
				Account acc = new Account(Global.Login, Global.Password);
				string accountStatus = acc.GetAccountStatus();
				AccountStatus status = acc.ConvertAccountStatus(accountStatus);
				switch (status)
				{
					case AccountStatus.Expired:
						acc.ShowExpired();
						LanriVo.SysLog.Trace("Account expired");
						return false;
					case AccountStatus.Disabled:
						SOSMessageBox.Show(this, accountStatus);
						LanriVo.SysLog.Trace("Account disabled");
						return false;
					case AccountStatus.Valid:
						compExplorer.Account = acc;
						return true;
					default:
						SOSMessageBox.Show(this, accountStatus);
						LanriVo.SysLog.Trace("Account " + status.ToString());
						return false;
				}
			}
			return false;
		}

		/// <summary>
		/// Tries three sources in turn: explicit _login credentials, the last saved login when
		/// AutoLogin is on and ignoreAutoLogin is false, and finally the dialog, which
		/// EmptyLoginForm opens with blank fields. Whatever the dialog returns, its values
		/// overwrite Global.Login and Global.Password. On success every view is reset and refilled,
		/// and true is returned.
		/// </summary>
		private bool Login(bool ignoreAutoLogin, bool EmptyLoginForm)
		{
			bool loginOk = false;

			if (this._login != string.Empty)
			{
				Global.Login = this._login;
				Global.Password = this._password;
				loginOk = SilentLogin();
			}

			if (!loginOk)
				#region Auto login
				if(!ignoreAutoLogin)
					if (Config.AutoLogin)
						if (Config.LastLogin != string.Empty)
						{
							Global.Login = Config.LastLogin;
							// The saved password is looked up by the last login name and trimmed
							// before use.
							Global.Password = Global.Proxy.GetAccountPassword(Config.LastLogin).Trim();
							loginOk = SilentLogin();
						}
				#endregion Auto login
			DialogResult result = DialogResult.Cancel;
			if (!loginOk)
			{
				Login frmLogin = new Login();
				this.AddOwnedForm(frmLogin);
				if (EmptyLoginForm)
					frmLogin.EmptyLogin();
				result = frmLogin.ShowDialog(this);
				Global.Login = frmLogin.GetLogin;
				Global.Password = frmLogin.GetPassword;
			}
			// A dialog OK counts as success here with no further SilentLogin check.
			if (loginOk || (result == DialogResult.OK))
			{
				tcAll.SelectedIndex = 0;
				tcAll.SelectedTab = tcAll.TabPages[0];
				this.pnLocalBackup.Visible = false;
				lvResult.Items.Clear();
				alHistory.Clear();
				this.CurrentIndex = 0;
				tcAll.SelectedIndex = 0;
				if (lvFiles.Items != null && lvFiles.Items.Count > 0)
					lvFiles.Items.Clear();
				if (tvFiles.Nodes != null && tvFiles.Nodes.Count > 0)
					tvFiles.Nodes.Clear();
				lvBackFiles.Items.Clear();
				this.compExplorer.ucDirsAndFilesProtect.ProtectManager.Clear();
				this.EnableControlsForOnlineUser(true);
				lbCurrentUser.Text = string.Empty;
				lbDateExpiration.Text = string.Empty;
				lbAvailableSpace.Text = string.Empty;
				lbUsedSpace.Text = string.Empty;
				// The tabs and controls are disabled while the account data is rebuilt and
				// re-enabled at the end.
				tcAll.Enabled = false;
				EnableControls(false);
				// The restore target that sosbtnRecover_Click substitutes for the default folder
				// is created here if absent.
				string pth = Application.StartupPath + "\\RecoveredFiles";
				DirectoryInfo di = new DirectoryInfo(pth);
				if (!di.Exists)
					di.Create();
				Global._Account = new Account(Global.Login, Global.Password);
				UpdateAccountInfo();
				MatchControls();
				lbCurrentUser.Text = Global.Login;
				// The expiry date is shown as day, full month name and year in the current
				// culture.
				lbDateExpiration.Text = string.Format(SR.SS_MAIN_AUTH_EXP_DATE, Global._Account.DateExpiration.ToString("dd MMMM yyyy"));
				if (lvFiles.Items != null)
					this.lvFiles.Items.Clear();
				tvFiles.Dock = DockStyle.Fill;
				IsLoading = false;

				this.ucOptionsContainer.RefreshControls();
				this.compExplorer.Account = Global._Account;
				this.compExplorer.FillTree();
				// Navigation and action buttons stay off until a tree selection or click enables
				// them again.
				btnBack.Enabled = false;
				btnForward.Enabled = false;
				btnLevelUp.Enabled = false;
				btnDelete.Enabled = false;
				btnBackup.Enabled = false;
				btnRecover.Enabled = false;
				btnBackupNow.Enabled = false;
				
				lbDelete.Enabled = false;
				lbBackup.Enabled = false;
				lbRecover.Enabled = false;
				EnableControls(true);
				// Backup controls are enabled only when the account already has protected files.
				SetBackupControlsEnable(Global._Account.HasProtectedFiles);

				pnMainPanel.Visible = true;
				tcAll.Enabled = true;
				EnableControls(true);
				this.Update();
				LoadRecoveryDataService_Finish(this, new System.EventArgs());
				return true;
			}
			return false;
		}

		/// <summary>
		/// Builds Global._Account if it is still null and fills the detail labels before hiding the
		/// form. It then shows the home page built from _sosFile. Abort fills the protected list
		/// and shows the form, Cancel closes it, and Retry switches the account; any other result
		/// leaves the form hidden.
		/// </summary>
		private void ShowWizard()
		{
			SysLog.Trace("Start showing wizard");
			if(Global._Account == null)
				Global._Account = new SOSLibrary.Account(Global.Login, Global.Password);
			lbCurrentUser.Text = Global._Account.Login;
			lbDateExpiration.Text = string.Format(SR.SS_MAIN_AUTH_EXP_DATE, Global._Account.DateExpiration.ToString("dd MMMM yyyy"));

			lbAvailableSpace.Text = Global._Account.GetAvailableSpace;
			lbUsedSpace.Text = Global._Account.GetUsedSpace;
			IsLoading = false;
			LoadRecoveryDataService.HiddeMessage();
			
			this.Visible = false;
			NordaRix.NoneBorderForm hpb = 
				WizardHomePages.HomePageFactory.Instance.CreateHomePage(_sosFile);
			DialogResult dr = hpb.ShowDialog(this);
			
			switch (dr)
			{
				case DialogResult.Abort:
					FillProtectedObjects();
					this.Visible = true;
					break;
				case DialogResult.Cancel:
					this.Close();
					break;
				case DialogResult.Retry:
					this.SwitchUserAccount();
					break;
			}
		}

		private void MatchControls()
		{
			// The left panel is never narrower than 200 pixels. Config.Columns is indexed per
			// column, so it needs at least as many entries as lvFiles has columns.
			pnLeft.Width = Math.Max(200, Config.Width);
			for (int i = 0; i < lvFiles.Columns.Count; i++)
				lvFiles.Columns[i].Width = Config.Columns[i];
			EnableControls(true);
			LastWidth = Math.Max(200, pnLeft.Width);
			// Group boxes are 8 pixels narrower than their container; detail labels are 16 or 140
			// pixels narrower than gbDetails.
			gbOnline.Width = pnGroupBoxes.Width - 8;
			gbOther.Width = pnGroupBoxes.Width - 8;
			gbDetails.Width = pnGroupBoxes.Width - 8;

			lbCurrentUser.Width = gbDetails.Width - 16;
			lbDateExpiration.Width = gbDetails.Width - 16;
			lbAvailableSpace.Width = gbDetails.Width - 140;
			lbUsedSpace.Width = gbDetails.Width - 140;
			LastWidth = Math.Max(200, Config.Width);
			cmbType.Items.Clear();
			CyveTix.Recovery.FilesTypes.FillComboBoxByFilesTypes(cmbType);
			SysLog.Trace("Fill common files types...");
			FilesTypes.FillComboBoxByFilesTypes(cmbExtensions);
			// The first entry that FillComboBoxByFilesTypes adds is replaced by a combined group
			// of extensions, and single-extension entries are then appended.
			cmbExtensions.Items.RemoveAt(0);
			cmbExtensions.Items.Insert(0,
				new FileTypeWrapper(".doc, *.xls, *.mdb, *.ppt, *.pst",
					SR.SS_MAIN_COMMON_FILE_MSOFFICE));

			cmbExtensions.Items.Add(new FileTypeWrapper(".doc",
				SR.SS_MAIN_COMMON_FILE_MSWORD));
			cmbExtensions.Items.Add(new FileTypeWrapper(".xls",
				SR.SS_MAIN_COMMON_FILE_MSEXCEL));
			cmbExtensions.Items.Add(new FileTypeWrapper(".mdb",
				SR.SS_MAIN_COMMON_FILE_MSACCESS));
			cmbExtensions.Items.Add(new FileTypeWrapper(".pst",
				SR.SS_MAIN_COMMON_FILE_MSOUTLOOK));
			cmbExtensions.Items.Add(new FileTypeWrapper(".ppt",
				SR.SS_MAIN_COMMON_FILE_MSPOWERPOINT));
			cmbExtensions.Items.Add(new FileTypeWrapper(".eml",
				SR.SS_MAIN_COMMON_FILE_MSOUTLOOK_EXPRESS));
			cmbExtensions.Items.Add(new FileTypeWrapper(".dat",
				SR.SS_MAIN_COMMON_FILE_DAT));
			cmbExtensions.Items.Add(new FileTypeWrapper(".pdf",
				SR.SS_MAIN_COMMON_FILE_PDF));
			cmbExtensions.SelectedItem = cmbExtensions.Items[0];
			cmbExtensions.SelectedIndex = 0;

			// Pending window messages are processed so that pnGroupBoxes has its final width
			// before it is stored.
			Application.DoEvents();
			pnGroupBoxesWidth = pnGroupBoxes.Width;
			// The extra tab control fills the backup tab minus the schedule box and a 14 pixel
			// margin.
			tcBackupModeExtra.Height = tpBackup.Height - gbBackupSchedule.Height - 14;
			this.Update();
		}

		private void EnableControlsForOnlineUser(bool enable)
		{
			// Before the tabs are disabled, the local backup tab is selected so that it is the one
			// left showing.
			if (!enable)
				tcAll.SelectedTab = tpLocalBackup;
			tcAll.Enabled = enable;
		}


		private void FillProtectedList()
		{
			// The wait box is disposed when the using block ends, even if filling throws.
			using (NordaRix.WaitBox.ShowBox(SR.WAIT, this))
			{
				this.FillProtectedObjects();
			}
		}
		/// <summary>
		/// Refreshes compExplorer and then rebuilds lvBackFiles, with folders first (image 0) and
		/// then files (image 1). Each item has empty main text, the path in subitem 1 and the size
		/// or a status in subitem 2. A missing local folder or file shows NotExist, and a folder
		/// whose size is null shows blank. flProtected is true unless an exception occurs, in which
		/// case the error is logged and the list is left as far as it got.
		/// </summary>
		public void FillProtectedObjects()
		{
			this.compExplorer.SetAccount(Global._Account);
			this.compExplorer.SetSpacesValues();
			this.compExplorer.FillProtectedList();

			SysLog.Trace("FillProtectedObjects()...");
			lvBackFiles.Items.Clear();
			try
			{
				flProtected = true;
				SysLog.Trace("Fill protected folders list...");
				ProtectListsService.FolderSize[] folderProtectRecords =
					ProtectListsService.GetProtectFoldersWithSize(Global._Account.Login);
				
				foreach (ProtectListsService.FolderSize folderEl in folderProtectRecords)
				{
					ListViewItem currentItem = new ListViewItem();
					currentItem.SubItems.Add(folderEl.FolderName);
					if (Directory.Exists(folderEl.FolderName))
						if (folderEl.SizeIsNull)
							currentItem.SubItems.Add("");
						else
							currentItem.SubItems.Add(FileInfoService.SizeOfFile(folderEl.Size));
					else
						currentItem.SubItems.Add(SR.Main.NotExist);
					currentItem.ImageIndex = 0;
					lvBackFiles.Items.Add(currentItem);
				}

				SysLog.Trace("Fill protected folders list...");
				StringCollection fileProtectRecords =
					ProtectListsService.GetProtectFiles(Global._Account.Login);

				foreach (string fileEl in fileProtectRecords)
				{
					ListViewItem currentItem = new ListViewItem();
					currentItem.SubItems.Add(fileEl);
					FileInfo fi = new FileInfo(fileEl);
					if (fi.Exists)
						currentItem.SubItems.Add(FileInfoService.SizeOfFile(fi.Length));
					else
						currentItem.SubItems.Add(SR.Main.NotExist);
					currentItem.ImageIndex = 1;
					lvBackFiles.Items.Add(currentItem);
				}
				SysLog.Trace("Protected files/folders list was fill.");
				// Select All needs at least one row; Remove Selected waits for a selection.
				this.chbSelectAll.Enabled = (lvBackFiles.Items.Count > 0);
				this.btnRemoveSelected.Enabled = false;
				SetBackupControlsEnable(Global._Account.HasProtectedFiles);
			}
			catch (Exception exc)
			{
				SysLog.LogError(exc, "Exception filling protected list at FillProtectedObjects()");
				flProtected = false;
			}

		}

		/// <summary>
		/// Clicking the tree makes it the source for Recover and Delete and starts history
		/// recording.
		/// </summary>
		private void tvFiles_Click(object sender, System.EventArgs e)
		{
			FlFocused = 0;
			flBeenClicked = true;
			btnDelete.Enabled = true;
			lbDelete.Enabled = true;
		}
		
		private void fmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this == null)
				return;
			// A collapsed left panel (width 0) saves LastWidth instead, so a usable width comes
			// back on the next launch.
			if (pnLeft.Width > 0)
				Config.Width = pnLeft.Width;
			else
				Config.Width = LastWidth;
			Config.Folders = btnFolders.Pushed;

			for (int i = 0; i < lvFiles.Columns.Count; i++)
				Config.Columns[i] = lvFiles.Columns[i].Width;
			if (this.WindowState == FormWindowState.Maximized)
			{
				// When maximized, the stored size is zeroed and fmMain_Load restores the maximized
				// state instead of a size.
				Config.IsMaximized = true;
				Config.FormHeight = 0;
				Config.FormWidth = 0;
			}
			else
			{
				Config.IsMaximized = false;
				Config.FormHeight = this.Height;
				Config.FormWidth = this.Width;
			}

			Config.Save();
			CloseApplication();
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// Deletion is refused while Global.Proxy reports the lock file; outside search mode an
			// empty list also stops it.
			if (Global.Proxy.ExistLockPMUFile)
			{
				SOSMessageBox.Show(this, SR.SS_MAIN_ACCOUNT_LOCKED_PMU, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (!btnSearchBackuped.Pushed)
				if (lvFiles.Items.Count == 0)
					return;
			Delete();
		}

		/// <summary>
		/// SelectItems supplies the paths and DeleteForm.DeleteFiles performs the deletion; the UI
		/// is updated only when that returns true. Search mode removes the selected result rows,
		/// tree focus removes the selected node, and list focus removes the selected list items.
		/// </summary>
		private void Delete()
		{
			System.Collections.Specialized.StringCollection selItems = SelectItems();
			if (selItems == null || selItems.Count == 0)
				return;
			if (DeleteForm.DeleteFiles(this, Global._Account, selItems))
			{
				FillAccountDetails();
				if (btnSearchBackuped.Pushed)
				{
					// The loop runs from the end because Remove shifts the indices of later items.
					for (int i = lvResult.Items.Count - 1; i >= 0; i--)
						if (lvResult.Items[i].Selected)
							lvResult.Items[i].Remove();
					return;
				}
				else
				{
					if (FlFocused == 0)
					{
						DeleteTreeNode(tvFiles.SelectedNode);
					}
					else
					{
						TreeNode node = tvFiles.SelectedNode;
						for (int i = lvFiles.Items.Count - 1; i >= 0; i--)
							if (lvFiles.Items[i].Selected)
								DeleteListViewItem(lvFiles.Items[i], node);
					}
				}
				// Once the tree is empty there is nothing left to delete, so the delete controls
				// are turned off.
				if (tvFiles.Nodes == null || tvFiles.Nodes.Count == 0)
					ChangeDeleteControlsState(false);
			}
		}

		private void ChangeDeleteControlsState(bool State)
		{
			btnDelete.Enabled = State;
			lbDelete.Enabled = State;
			miDelete.Enabled = State;
		}

		private delegate void DeleteTreeNodeDelegate(TreeNode node);
		/// <summary>
		/// Calls from other threads are re-posted to the UI thread with BeginInvoke. The node is
		/// removed, and then every ancestor left without children is removed too. For example,
		/// deleting the only folder under a machine node also removes the machine node.
		/// </summary>
		private void DeleteTreeNode(TreeNode node)
		{
			if (!tvFiles.InvokeRequired)
			{
				TreeNode parent = node.Parent;
				node.Remove();

				if (parent != null && parent.Nodes.Count == 0)
					DeleteTreeNode(parent);
			}
			else
				BeginInvoke(new DeleteTreeNodeDelegate(DeleteTreeNode), new object[]{node});
		}

		private delegate void DeleteListViewItemDelegate(ListViewItem item, TreeNode node);
		/// <summary>
		/// Runs on the UI thread like DeleteTreeNode. An item with image index below 3 also removes
		/// the child tree node whose text matches its subitem 1. When the list becomes empty, the
		/// current tree node is removed and empty ancestors are pruned.
		/// </summary>
		private void DeleteListViewItem(ListViewItem item, TreeNode node)
		{
			if (!lvFiles.InvokeRequired)
			{
				if (item.ImageIndex < 3)
				{
					foreach (TreeNode tr in node.Nodes)
						if (tr.Text == item.SubItems[1].Text)
						{
							tr.Remove();
							break;
						}
				}
				item.Remove();
				if (lvFiles.Items.Count == 0)
				{
					TreeNode parent = node.Parent;
					node.Remove();
					if (parent != null && parent.Nodes.Count == 0)
						DeleteTreeNode(parent);
				}
			}
			else
				BeginInvoke(new DeleteListViewItemDelegate(DeleteListViewItem), new object[]{item, node});
		}

		private void lvFiles_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only a bare Delete matches, because KeyData includes modifiers; this goes through
			// the same lock and empty checks as the button.
			if (e.KeyData == Keys.Delete)
				btnDelete_Click(sender, new System.EventArgs());
		}

		private void lbShareFolder_MouseEnter(object sender, System.EventArgs e)
		{
			Label lb = (Label)sender;
			// Each hover creates a new underlined font from the label's current one; leaving the
			// label restores the regular style.
			lb.Font = new Font(lb.Font, FontStyle.Underline);			
		}

		private void lbShareFolder_MouseLeave(object sender, System.EventArgs e)
		{
			Label lb = (Label)sender;
			lb.Font = new Font(lb.Font, FontStyle.Regular);
		}

		private void lbShareFolder_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Label lb = (Label)sender;
			lb.Font = new Font(lb.Font, FontStyle.Underline);
		}
		
		private void gbOnline_StateChanged(object sender, ExpandoEventArgs e)
		{
			// Lower boxes move by OnlineHeight minus 25: with OnlineHeight 120, collapsing moves
			// gbOther and gbDetails up 95 and expanding moves them down 95.
			int change = OnlineHeight - 25;
			int changeAll = e.Expando.Collapsed ? -1 * change : 1 * change;
			gbOther.Top += changeAll;
			gbDetails.Top += changeAll;
		}

		private void mivDetails_Click(object sender, System.EventArgs e)
		{
			// Details view shows the columns from subitems, so the item text is cleared; icon and
			// list views show only the text, so the name from subitem 1 is copied into it.
			foreach (ListViewItem item in this.lvFiles.Items)
				item.Text = string.Empty;
			this.lvFiles.View = System.Windows.Forms.View.Details;
			this.mivIcons.Checked = false;
			this.mivList.Checked = false;
			this.mivDetails.Checked = true;
		}

		private void mivIcons_Click(object sender, System.EventArgs e)
		{
			foreach (ListViewItem item in this.lvFiles.Items)
				item.Text = item.SubItems[1].Text;
			this.lvFiles.View = System.Windows.Forms.View.SmallIcon;
			this.mivDetails.Checked = false;
			this.mivList.Checked = false;
			this.mivIcons.Checked = true;
		}

		private void mivList_Click(object sender, System.EventArgs e)
		{
			foreach (ListViewItem item in this.lvFiles.Items)
				item.Text = item.SubItems[1].Text;
			this.lvFiles.View = System.Windows.Forms.View.List;
			this.mivDetails.Checked = false;
			this.mivIcons.Checked = false;
			this.mivList.Checked = true;
		}

		private void RefreshDataFromServer()
		{
			// Clears the list, tree and both history stores together so that their indices stay
			// aligned, then fetches recovery data. When LastRefreshError is not empty, a warning
			// is shown and the controls are re-enabled with the tree still empty; otherwise
			// account info is updated and the tree rebuilt. The elapsed time is logged.
			lvFiles.Items.Clear();
			DateTime start = DateTime.Now;
			EnableControls(false);
			tcAll.Enabled = false;
			this.cmbHistory.Items.Clear();
			alHistory.Clear();
			this.cmbHistory.Text = string.Empty;
			this.cmbHistory.SelectedIndex = -1;
			tvFiles.SelectedNode = null;
			this.tvFiles.Nodes.Clear();
			LoadRecoveryDataService.GetRecoverData(this, Global._Account);
			if (LoadRecoveryDataService.LastRefreshError.Length > 0)
			{
				SOSMessageBox.Show(this, SR.SS_MAIN_ERROR_REFRESHING_DATA + LoadRecoveryDataService.LastRefreshError,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				tcAll.Enabled = true;
				EnableControls(true);
				return;
			}

			UpdateAccountInfo();
			BuildTree();
			tcAll.Enabled = true;
			EnableControls(true);
			tvFiles.SelectedNode = null;
			DateTime end = DateTime.Now;
			TimeSpan ts = end - start;
			SysLog.Trace(string.Format("RefreshDataFromServer executed {0}.", ts.ToString()));
		}

		private void lbRefresh_Click(object sender, System.EventArgs e)
		{
			// History buttons are turned off because RefreshDataFromServer empties both history
			// stores.
			this.cmbHistory.Items.Clear();
			this.cmbHistory.SelectedIndex = -1;
			this.btnBack.Enabled = false;
			this.btnForward.Enabled = false;
			RefreshDataFromServer();
		}

		private void gbOther_StateChanged(object sender, ExpandoEventArgs e)
		{
			// Only gbDetails lies below gbOther, so it alone moves by OtherHeight minus 25.
			int change = OtherHeight - 25;
			int changeAll = e.Expando.Collapsed ? -1 * change : 1 * change;
			gbDetails.Top += changeAll;
		}
	}
}
