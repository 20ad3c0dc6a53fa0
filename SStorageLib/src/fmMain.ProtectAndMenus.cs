/*
 * Event handlers and helpers of the main window cover protecting files, browsing backed-up files
 * and their versions, and menu, toolbar and panel layout actions. A recursive search fills
 * lvSearchedFiles with matching files, and their full paths in sub-item 1 are later passed to the
 * global protect list, the explorer component's protect manager and the protect-list service. The
 * backup tree loads computers, disks and folders lazily through placeholder child nodes, with the
 * shared machine field set from the computer node before each expansion. The result list stores
 * the mouse position on MouseDown so the Click that follows can find the column and open a version
 * combo box over it. Checks against the PMU lock file block protection and choose between a full
 * backup and a PMU backup.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NordaRix;
using System.Diagnostics;
using System.IO;
using System.Threading;
using TaskScheduler;
using System.Runtime.Serialization.Formatters.Soap;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;

using SOSLibrary;
using SOSLibrary.SosClasses;
using SOSLibrary.TaskSheduler;
using LanriVo;
using PrinoVik;
using CyveTix.Recovery;



namespace SStorageLib
{
	public partial class fmMain : SOSForm
	{
		/// <summary>
		/// Walks the tree depth-first: first the files of di, then each subdirectory recursively,
		/// adding a row for each file whose extension occurs in mask. Example: mask ".doc.xls" and
		/// a 5000-byte report.xls give a row with the path, size 4 (5000/1024 truncated), the type
		/// name and the write date. di.GetFiles() sits outside the try, so a refused directory
		/// throws to the caller's loop, where it is logged and skipped.
		/// </summary>
		private void GetListOfFilesByExtension(DirectoryInfo di, string mask)
		{
			// handle processing...
			sbpnCommon.Text = di.FullName;
			Update();
			Application.DoEvents();
			// DoEvents lets a click on the search button be handled during the walk. When its text
			// equals SR.SEARCH this call returns, and because every recursive call checks this
			// first, the whole walk unwinds.
			if(btnSearchFiles.Text==SR.SEARCH) return;

			foreach(FileInfo fi in di.GetFiles())
			{
				try
				{
					// Files without an extension are skipped; IndexOf with an empty string returns
					// 0 and would match any mask.
					if(fi.Extension.Length ==0||fi.Extension==String.Empty) continue;

					if(mask.IndexOf(fi.Extension)>=0)
					{
						// The item's own text stays empty, so the full path lands in SubItems[1],
						// the index that ProtectSearchedFiles reads back.
						ListViewItem lvi = new ListViewItem();
						lvi.SubItems.Add(fi.FullName);
						lvi.SubItems.Add(((int)(fi.Length/1024)).ToString());
						lvi.SubItems.Add(FilesTypes.TypeOfFile(fi.Extension));
						lvi.SubItems.Add(fi.LastWriteTime.ToString("dd.MM.yyyy"));

						lvSearchedFiles.Items.Add(lvi);
						chbSearchedSelecAll.Enabled = true;
					}
				}
				catch(UnauthorizedAccessException ex)
				{
					SysLog.LogError(ex,"UnauthorizedAccessException in GetListOfFilesByExtension() at Global.Attach()");
				}
				catch(PathTooLongException ex)
				{
					SysLog.LogError(ex,"System.IO.PathTooLongException in GetListOfFilesByExtension() at Global.Attach()");
					SOSMessageBox.Show(this,SR.SS_MAIN_TOO_LONG_PATH,MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			foreach(DirectoryInfo d in di.GetDirectories())
			{
				try
				{
					this.GetListOfFilesByExtension(d, mask);
				}
				catch(UnauthorizedAccessException ex)
				{
					SysLog.LogError(ex,"UnauthorizedAccessException in GetListOfFilesByExtension()");
				}
				catch(PathTooLongException ex)
				{
					SysLog.LogError(ex,"System.IO.PathTooLongException in GetListOfFilesByExtension() at Global.Attach()");
					SOSMessageBox.Show(this,SR.SS_MAIN_TOO_LONG_PATH, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Protection is refused with an error while the PMU lock file exists; ProtectCommonFiles
		/// makes the same check.
		/// </summary>
		private void btnProtectSearched_Click(object sender, EventArgs e)
		{
			if(Global.Proxy.ExistLockPMUFile)
			{
				SOSMessageBox.Show(this,SR.SS_MAIN_ACCOUNT_LOCKED_PMU, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			this.ProtectSearchedFiles();
		}

		/// <summary>
		/// Can be called from a worker thread: when sbBottom needs marshalling, the same method is
		/// queued with BeginInvoke and writes the progress text on the form's thread.
		/// </summary>
		private void _GetFilesNumber(int FileNumber, int FilesCount)
		{
			if(!sbBottom.InvokeRequired)
			{
				sbpnCommon.Text = String.Format(SR.SS_MAIN_PROTECT_FILE_PROCESSED,FileNumber,FilesCount);
			}
			else
				this.BeginInvoke(new GetFileNumberDelegate(this._GetFilesNumber),new object[]{FileNumber,FilesCount});
		}

		/// <summary>
		/// Protect searched files.
		/// </summary>
		private void ProtectSearchedFiles()
		{
			// The wait box is disposed when the block ends, so SetBackupControlsEnable below runs
			// after it has closed.
			using(NordaRix.WaitBox.ShowBox(SR.WAIT, this))
			{
				Application.DoEvents();
				this.Invalidate();
				Update();

				int cnt = 0;
				SysLog.Trace("Protect searched files...");

				StringCollection searhingResult = new StringCollection();

				// Each checked path is registered in three places: the global instance, the
				// explorer component's protect manager and searhingResult. After the loop,
				// searhingResult is sent once to the protect-list service as the file list, with
				// an empty folder list.
				foreach(ListViewItem item in lvSearchedFiles.CheckedItems)
				{
					Global.Instance.AddProtectedFile(item.SubItems[1].Text);
					compExplorer.ucDirsAndFilesProtect.ProtectManager.AddProtectFile(item.SubItems[1].Text);
					searhingResult.Add(item.SubItems[1].Text);
					cnt++;
					_GetFilesNumber(cnt,lvSearchedFiles.Items.Count);
					Application.DoEvents();
				}

				ProtectListsService.AddToProtectLists(Global._Account.Login, searhingResult, new StringCollection());

				// Clearing the list and disabling select-all and the protect button return the
				// search tab to its empty state, so a new search has to refill it.
				lvSearchedFiles.Items.Clear();

				chbSearchedSelecAll.Checked = false;
				chbSearchedSelecAll.Enabled = false;
				btnProtectSearched.Enabled = false;
			}
			SetBackupControlsEnable(Global._Account.HasProtectedFiles);
		}

		/// <summary>
		/// The full-backup link, lbBackup and the toolbar backup button all start the same full
		/// backup for the current login.
		/// </summary>
		private void lbFullBackup_Click(object sender, System.EventArgs e)
		{
			SOSLibrary.Global.StartFullBackup(this, Global._Account.Login);
		}

		private void miHelp_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Shared click handler for the common-folder buttons; each button's Tag holds the
		/// CommonFolder to resolve. An empty path ends the handler with nothing changed. The folder
		/// goes into the second collection of AddToProtectLists, the folder list, while the file
		/// list is empty.
		/// </summary>
		private void ProtectCommonFiles(object sender, EventArgs e)
		{
			if(Global.Proxy.ExistLockPMUFile)
			{
				SOSMessageBox.Show(this,SR.SS_MAIN_ACCOUNT_LOCKED_PMU, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			Button b = (Button)sender;
			string folder = Global.GetFolderPath((CommonFolder)b.Tag);
			if(folder.Length==0) return;
			StringCollection fls2protect = new StringCollection();
			fls2protect.Add(folder);
			ProtectListsService.AddToProtectLists(Global._Account.Login, new StringCollection(), fls2protect);
			// The data tables are refreshed before the common-folder check and the fill of the
			// live-protect result run.
			Global.Proxy.UpdateDataTables(Global._Account);

			CheckForCommonProtected();
			_AddFolderToFillProtected(folder,Global._Account);
		}

		private void _AddFolderToFillProtected(string FolderName, Account account)
		{
			//компонент прописывает все файлы находящиеся по протектенной
			//папке в компонент результата лайф протекта, 
			//для того чтобы это произошло мы просто имитируем добавление папки в список протекта
			Folder fld = new Folder(FolderName, account);
			_AddFolderToProtectedList(fld);
		}

		private void lbUpgrade_Click(object sender, System.EventArgs e)
		{
			Global.Proxy.UpgradeAccount(Global._Account);
		}

		private void cmActions_Popup(object sender, EventArgs e)
		{
			// miDelete is shown only while one of the two file lists has focus. With the results
			// list visible, recover and delete depend on it having rows. Otherwise the first row
			// of lvFiles must carry an image (an ImageIndex other than -1).
			miDelete.Visible = lvFiles.Focused||lvResult.Focused;
			miShareFolder.Visible = true;

			if(tvFiles.Focused)
			{
				miShareFolder.Visible = true;
			}
			else
				if(lvResult.Visible)
				{
					miShareFolder.Visible = false;
					miRecover.Enabled = lvResult.Items.Count > 0;
					miDelete.Enabled = lvResult.Items.Count > 0;
				}
				else
				{
					miRecover.Enabled = lvFiles.Items.Count>0 && lvFiles.Items[0].ImageIndex!=-1;  
					miDelete.Enabled = lvFiles.Items.Count>0 && lvFiles.Items[0].ImageIndex!=-1;

					if(lvFiles.SelectedItems.Count != 1)
						miShareFolder.Visible = false;
					else if(lvFiles.SelectedItems[0].ImageIndex != 2)
						miShareFolder.Visible = false;
				}

			miShareFolder.Visible = false;
		}

		private void lvResult_Click(object sender, EventArgs e)
		{
			// Click carries no coordinates, so the point stored by lvResult_MouseDown just before
			// is used for the hit test. selectedItem is set even when no row was hit, and the
			// delete and recover buttons and links are enabled whenever a row is hit.
			ListViewItem item = ((ListView)sender).GetItemAt(ItemX, ItemY);
			selectedItem = item;
			if(item==null) return;
			{
				btnDelete.Enabled = true;
				btnRecover.Enabled = true;
				lbDelete.Enabled = true;
				lbRecover.Enabled = true;
			}
			// Column widths are summed left to right to find the clicked column. Example: widths
			// 200, 80 and 60 with ItemX 250 give column 1 (200 < 250 < 280). A click exactly on a
			// boundary matches no column, and any column but 5 ends the handler.
			int iTotalWidth = 0;
			for(int i = 0 ; i < lvResult.Columns.Count; i++)
			{
				if(ItemX > iTotalWidth && ItemX < iTotalWidth + lvResult.Columns[i].Width)
				{
					if (i != 5) return;
					else
					{
						subitem = item.SubItems[i];
						Rectangle Ret = ((ListView)sender).GetItemRect(item.Index);
						SilentComboBox cmb = new SilentComboBox();
						FileVersion version = (FileVersion)item.Tag;
						cmb.Parent = (ListView)sender;
						cmb.Items.Clear();
						// k tracks the version whose "v"+VersionNumber text equals the cell text,
						// so the combo opens on it. With no match it stays 0, the first version.
						int k = 0;
						int j = -1;
						foreach(FileVersion v in Global.Proxy.GetFileVersions(version))
						{
							j++;
							cmb.Items.Add(new VersionWrapper(v));
							if(Global.StringsAreIdentical(subitem.Text,"v"+v.VersionNumber.ToString()))
								k=j;
						}
						cmb.SelectedIndex = k;
						cmb.SelectedItem = cmb.Items[k];
						// The combo is laid over the clicked cell: its left edge at the column's
						// start and its top two pixels above the row.
						cmb.Left = iTotalWidth;
						cmb.Top = Ret.Top-2;
						cmb.Height = Ret.Height;
						cmb.Text = subitem.Text;
						cmb.Width = 230;
						cmb.DropDownStyle = ComboBoxStyle.DropDownList;
						// Committing a selection and moving the mouse off the combo run the same
						// handler, so leaving it also applies the current choice and removes the
						// combo.
						cmb.SelectionChangeCommitted+=new EventHandler(cmb_SelectionChangeCommitted);
						cmb.MouseLeave+=new EventHandler(cmb_SelectionChangeCommitted);
						((ListView)sender).Controls.Add(cmb);
						return;
					}
				}
				iTotalWidth += lvResult.Columns[i].Width;
			}
		}

		/// <summary>
		/// Writes the chosen version back into the row found by lvResult_Click. The version text
		/// goes into the clicked cell (subitem), its date into column 7 and the FileVersion into
		/// the row's Tag, and then the combo is removed from the list view.
		/// </summary>
		private void cmb_SelectionChangeCommitted(object sender, EventArgs e)
		{
			SilentComboBox cmb = (SilentComboBox) sender;
			VersionWrapper  wrapper = (VersionWrapper)cmb.SelectedItem;
			subitem.Text = wrapper.SelectedVersion;
			selectedItem.SubItems[7].Text = wrapper.version.VersionDate.ToString();
			selectedItem.Tag = wrapper.version;
			lvResult.Controls.Remove(cmb);
		}

		private void lvResult_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ItemX = e.X;
			ItemY = e.Y;
		}

		private void pnLeft_Resize(object sender, EventArgs e)
		{
			// Widths from 1 to 219 are raised to 220. A width of 0 is left alone, because the
			// search and folder buttons collapse the panel to 0 to hide it.
			if(pnLeft.Width>0 && pnLeft.Width <220) pnLeft.Width = 220;
		}	
		private void miUpdateApplication_Click(object sender, System.EventArgs e)
		{
			AutoUpdateManager.RunAutoUpdater(this);
		}

		private void miHelp_About_Click(object sender, EventArgs e)
		{
			About ab = new About();
			ab.ShowDialog();
		}
		private void lbBackup_Click(object sender, System.EventArgs e)
		{
			SOSLibrary.Global.StartFullBackup(this, Global._Account.Login);
		}

		// увеличить/уменьшить левую панель
		private void lbHideShow_Click(object sender, EventArgs e)
		{
			// iStep is the distance the panel moves. Example: pnGroupBoxesWidth 250 gives iStep
			// 228; hiding shrinks the panel to 22, moves its left edge right by 228 and widens
			// pnListVies by 228, and showing reverses the same amounts. Stored widths under 221
			// count as 221, which gives a step of 199. The ImageIndex of lbHideShow doubles as the
			// state: 0 shown, 1 hidden.
			int iTempWidth = Math.Max(pnGroupBoxesWidth, 221);
			int iStep = iTempWidth - 22;

			switch(lbHideShow.ImageIndex)
			{
				case 0: // hide
					pnGroupBoxes.Width = 22;
					pnGroupBoxes.Left += iStep;
					lbHideShow.ImageIndex = 1;
					gbOnline.Visible = false;
					gbOther.Visible = false;
					gbDetails.Visible = false;
					pnListVies.Width += iStep;
					break;
				case 1: //show 
					pnGroupBoxes.Width = pnGroupBoxesWidth;
					pnGroupBoxes.Left -= iStep;
					lbHideShow.ImageIndex = 0;
					gbOnline.Visible = true;
					gbOther.Visible = true;
					gbDetails.Visible = true;
					pnListVies.Width -= iStep;
					break;
			}
		}

		private void lbHideShow_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				lbInfo.Text = SR.SS_MAIN_HIDE_SHOW_PANEL;
				Update();
			}
			catch(Exception ex)
			{
				SysLog.LogError(ex, "Error handling mouse move event. lbHideShow_MouseMove()");
			}
		}

		private void lbHideShow_MouseLeave(object sender, System.EventArgs e)
		{
			lbInfo.Text = "";
			Update();
		}

		private void tcBackupModeExtra_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			string s=String.Empty;

			lbInfo.Text = s;
			Update();
		}

		private void tcAll_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Picks a hint for the tab strip from the pointer's x position. Below 2 the hint is
			// cleared; the bands below 113, 227 and 306 select pages 1 to 3, so x 250 shows page
			// 3. The page 4 hint needs x below 317 and at least four tabs, and anything further
			// right clears the text.
			if(e.X < 2)
			{
				lbInfo.Text = "";
				Update();
				return;
			}
			if(e.X < 113)
			{
				lbInfo.Text = SR.SS_MAIN_TCALL_PAGE1;
				Update();
				return;
			}
			if(e.X < 227)
			{
				try
				{
					lbInfo.Text = SR.SS_MAIN_TCALL_PAGE2;
					Update();
					return;
				}
				catch(Exception ex)
				{
					SysLog.LogError(ex, "Error handling mouse position event. tcAll_MouseMove()");
				}
			}
			if(e.X < 306)
			{
				lbInfo.Text = SR.SS_MAIN_TCALL_PAGE3;
				Update();
				return;
			}
			if(e.X < 317 && tcAll.TabCount>=4)
			{
				lbInfo.Text = SR.SS_MAIN_TCALL_PAGE4;
				Update();
				return;
			}
			lbInfo.Text = String.Empty;
			Update();
		}	
		#region handle components events


		private void lvBackFiles_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			// ItemCheck fires before the check state changes, so CheckedItems still holds the old
			// count and the pending change is added as +1 or -1. Example: with 4 rows and 3
			// checked, checking the fourth gives 3 + 1 == 4, so select-all becomes checked and the
			// remove button stays enabled.
			int iItemCheckStatus = (e.NewValue == CheckState.Checked)? 1 : -1;

			chbSelectAll.Checked	= (lvBackFiles.CheckedItems.Count + iItemCheckStatus == lvBackFiles.Items.Count);
			btnRemoveSelected.Enabled = lvBackFiles.CheckedItems.Count + iItemCheckStatus > 0;
		}
		#region FilesBar events

		private void fbtnBack_Click(object sender, EventArgs e)
		{
			// Back and forward clear flBeenClicked before navigating, while level-up sets it.
			flBeenClicked = false;
			GoBack();
		}

		private void fbtnForward_Click(object sender, EventArgs e)
		{
			flBeenClicked = false;
			GoForward();
		}

		private void fbtnLevelUp_Click(object sender, EventArgs e)
		{
			// Level-up does nothing on an empty list or when the first row shows image 0.
			if(lvFiles.Items.Count == 0 || lvFiles.Items[0].ImageIndex == 0) return;

			flBeenClicked = true;
			LevelUp();
		}

		private void fbtnSearch_Click(object sender, EventArgs e)
		{
			FlatButton b = (FlatButton)sender;
			// The pushed state of the search button sets the mode: the search panel and results
			// list replace the file list. Entering search docks the tree to the top at minimal
			// height, releases the folders button and restores the left panel to LastWidth.
			// Leaving search saves the width and collapses the panel to 0.
			pnSearch.Visible = b.Pushed;
			lvFiles.Visible = !b.Pushed;
			lvResult.Visible = b.Pushed;

			if(b.Pushed)
			{
				tvFiles.Dock = DockStyle.Top;
				// Mono takes a height of 0 as none set and gives the tree its former height back,
				// which hides the search panel; one pixel is the least it keeps.
				tvFiles.Height = Environment.OSVersion.Platform != PlatformID.Win32NT ? 1 : 0;
				btnFolders.Pushed = false;
				pnLeft.Width = LastWidth;
			}
			else
			{
				LastWidth = pnLeft.Width;
				pnLeft.Width = 0; 
			}
		}

		private void fbtnFolders_Click(object sender, EventArgs e)
		{
			FlatButton b = (FlatButton)sender;
			// Releasing folders collapses the tree and panel the same way leaving search does, and
			// pressing it docks the tree left and restores the saved width. Either way search mode
			// ends and the file list is shown.
			if(!b.Pushed)
			{
				tvFiles.Dock = DockStyle.Top;
				tvFiles.Height = 0;
				LastWidth = pnLeft.Width;
				pnLeft.Width = 0; 
			}
			else
			{
				tvFiles.Dock = DockStyle.Left;
				pnLeft.Width = LastWidth;
			}

			btnSearchBackuped.Pushed = false;
			pnSearch.Visible = btnSearchBackuped.Pushed;
			lvFiles.Visible = true;
			lvResult.Visible = false;
		}

		private void fbtnView_Click(object sender, EventArgs e)
		{
			cmViews.Show(btnView, new Point(0, btnView.Height));
		}
		#endregion

		private void fbtnBackup_Click(object sender, EventArgs e)
		{
			SOSLibrary.Global.StartFullBackup(this, Global._Account.Login);
		}

		/// <summary>
		/// The toolbar recover, upgrade and delete buttons forward to the existing handlers with a
		/// fresh EventArgs.
		/// </summary>
		private void fbtnRecover_Click(object sender, EventArgs e)
		{
			sosbtnRecover_Click(sender, new EventArgs());
		}

		private void fbtnUpgrade_Click(object sender, EventArgs e)
		{
			lbUpgrade_Click(sender, new EventArgs());
		}

		private void fbtnDelete_Click(object sender, EventArgs e)
		{
			btnDelete_Click(sender, new EventArgs());
		}

		/// <summary>
		/// Enter and move both copy the button's ToolTip to the status label, and leave clears it.
		/// Update repaints the label at once.
		/// </summary>
		private void FlatButtonEnter(object sender, EventArgs e)
		{
			FlatButton b = (FlatButton)sender;
			lbInfo.Text = b.ToolTip;
			Update();
		}

		private void FlatButtonLeave(object sender, EventArgs e)
		{
			lbInfo.Text = String.Empty;
			Update();
		}

		private void FlatButtonMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			FlatButton b = (FlatButton)sender;
			lbInfo.Text = b.ToolTip;
			Update();
		}

		private void miSupport_Click(object sender, EventArgs e)
		{
			ExplorerProcess proc = new ExplorerProcess(AppSettings.UrlOnlineSupport);
			proc.Start();
		}

		private void miLaunchPMU_Click(object sender, EventArgs e)
		{
			PMUForm f = new PMUForm();
			DialogResult res = f.ShowDialog();
			// On OK, a pmu folder under the startup path is created if it is missing. Then a full
			// backup runs if the PMU lock file exists, and a PMU backup runs otherwise.
			if(res == DialogResult.OK)
			{
				string Path = String.Format(@"{0}\pmu\",Application.StartupPath);

				// checks directory existance
				if(!Directory.Exists(Path))
				{
					Directory.CreateDirectory(Path);
				}

				if(Global.Proxy.ExistLockPMUFile)
					SOSLibrary.Global.StartFullBackup(this, Global._Account.Login);
				else
					SOSLibrary.Global.StartPMUBackup(this, Global._Account.Login);
			}
			// Ignore from the PMU dialog opens the order page for this login.
			if(res == DialogResult.Ignore)
			{
				string path = String.Format(AppSettings.UrlPMUOrder,Global._Account.Login);
				ExplorerProcess proc = new ExplorerProcess(path);
				proc.Start();
			}
		}	
		#endregion

		private void tvFiles_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			// The computer node is the nearest node upward, the node itself included, with a null
			// Tag. Its text goes into the machine field before NodeExpand, which passes it on to
			// folder queries.
			TreeNode tn = GetComputerNode(e.Node);
			machine = tn.Text;

			NodeExpand(e.Node);
		}

		private TreeNode GetComputerNode(TreeNode node)
		{
			if(node.Tag == null)return node;
			return GetComputerNode(node.Parent);
		}

		private void NodeExpand(TreeNode node)
		{
			// Children load lazily: each new node gets one child with empty text as a placeholder
			// so the expand sign shows. A first child with text means the node is already loaded;
			// otherwise the placeholder is removed and the real children are fetched.
			if(node.Nodes.Count == 0)return;
			if (node.Nodes[0].Text != "") return;
			if(node.Nodes[0].Text == "") node.Nodes[0].Remove();
			// Computer nodes (null Tag) get disk nodes, tagged with the disk string and image 1.
			// All other nodes get folder nodes, tagged with the full path and image 2. A null list
			// leaves the node with no children once the placeholder is gone.
			if(node.Tag == null) // computer node
			{
				string[] list = Global.Proxy.GetDisksList(Global._Account, node.Text);
				if(list == null) return;
				foreach(string s in list)
				{
					TreeNode tn = new TreeNode(s);
					tn.Tag = s;
					tn.Nodes.Add("");
					tn.ImageIndex = 1;
					tn.SelectedImageIndex = 1;
					node.Nodes.Add(tn);
				}
				return; 
			}
			RecoverObject[] list1 = Global.Proxy.GetFoldersList(Global._Account, node.Tag.ToString(), machine);
			if(list1 == null) return;
			foreach(RecoverObject ss in list1)
			{
				TreeNode tn = new TreeNode(ss.ShortName);
				tn.Tag = ss.FullName;
				tn.Nodes.Add("");
				tn.ImageIndex = 2;
				tn.SelectedImageIndex = 2;
				node.Nodes.Add(tn);
			}
		}

		private void chbEvriTro_Click(object sender, EventArgs e)
		{
			// Turning live protection on takes effect only if the task starts; on failure the box
			// is unchecked and nothing is saved. Otherwise EnableOnlineBackup follows the box and
			// the account is saved.
			if(chbEvriTro.Checked)
			{				
				if(!TaskService.RunLiveProtect(this, Global._Account, Config.HideTask))
				{
					chbEvriTro.Checked = false;
					Update();
					return;
				}
				Global._Account.EnableOnlineBackup = true;
			}
			else
			{
				TaskService.StopLiveProtect(this ,Global._Account);
				Global._Account.EnableOnlineBackup = false;
			}
			Global._Account.Save();
		}

		private void cbLiveProtect_Enter(object sender, System.EventArgs e)
		{

		}	
		private void MakeMenuVisible(bool flVisible)
		{
			miBackupNow.Visible = flVisible;
			miRefresh.Visible  = flVisible;
			miUpgrade.Visible = flVisible;
			miLaunchPMU.Visible = flVisible;
		}

		private void tpLocalBackup_Resize(object sender, EventArgs e)
		{

		}

		private void miWizard_Click(object sender, System.EventArgs e)
		{
			// flProtected is cleared before the wizard opens, as btnApplyProtected_Click also
			// does.
			flProtected = false;
			SysLog.Trace("miWizard_Click at main");
			ShowWizard();
		}

		public void IsMenuEnable(bool isEnable)
		{
			miOnlineTasks.Enabled = isEnable;
			miSwitchUser.Enabled = isEnable;
		}

		private void pnMainPanel_VisibleChanged(object sender, System.EventArgs e)
		{
			btnFolders.Text = SR.FOLDERS;
			Update();
		}

		private void pnLocalBackup_SizeChanged(object sender, EventArgs e)
		{
		}

		private void miLanguage_English_Click(object sender, EventArgs e)
		{
			// Each language item only stores its culture code, saves the config and then shows the
			// restart message; the open windows keep their current language.
			Config.Culture = "en";
			Config.Save();
			SOSMessageBox.Show(this,SR.SS_MAIN_RESTART_APPLICATION);
		}

		private void miLanguage_German_Click(object sender, EventArgs e)
		{
			Config.Culture = "de";
			Config.Save();
			SOSMessageBox.Show(this,SR.SS_MAIN_RESTART_APPLICATION);
		}

		private void miLanguage_French_Click(object sender, EventArgs e)
		{
			Config.Culture = "fr";
			Config.Save();
			SOSMessageBox.Show(this,SR.SS_MAIN_RESTART_APPLICATION);
		}

		private void miLanguage_Russian_Click(object sender, EventArgs e)
		{
			Config.Culture = "ru";
			Config.Save();
			SOSMessageBox.Show(this,SR.SS_MAIN_RESTART_APPLICATION);
		}

		private void fmMain_Activated(object sender, EventArgs e)
		{
		}

		private void btnApplyProtected_Click(object sender, EventArgs e)
		{
			// Refuses while space is already exceeded. Otherwise it switches on auto calculation
			// if it is off, then pumps messages every 10 ms until calculation ends, keeping the
			// auto box and the apply button disabled meanwhile.
			if(compExplorer.IsSpaceExceeded)
			{
				SOSMessageBox.Show(this,SR.Main.AvailableSpaceExceededFF);
				return;
			}
			compExplorer.chkAuto.Enabled = false;
			btnApplyProtected.Enabled = false;
			flProtected = false;
			
			if(!compExplorer.AutoCalculate)
			{
				compExplorer.SetAutoCalculated();
				Thread.Sleep(100);
			}

			while(compExplorer.IsCalculating)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			compExplorer.chkAuto.Enabled = true;
			btnApplyProtected.Enabled = true;
			// The space check is repeated because the calculation that just finished may have
			// pushed the selection over the limit; in that case nothing is saved.
			if(compExplorer.IsSpaceExceeded)
				return;
			compExplorer.SaveProtectedList();
			
			SetBackupControlsEnable(Global._Account.HasProtectedFiles);
			chbSelectAll.Enabled = true;
			btnBackupNow.Enabled = true;
			lbBackup.Enabled = true;
			btnBackup.Enabled = true;

			// Live protection is started only when the live-protect manager holds at least one
			// protected file.
			if(compExplorer.ucDirsAndFilesProtect.LiveProtectManager.ProtectedFilesNotSorted.Count!=0)
			{
				SOSLibrary.TaskSheduler.TaskService.RunLiveProtect(this,Global._Account, Config.HideTask);
			}
		}
		public void CloseApplication()
		{
			System.Diagnostics.Process.GetCurrentProcess().Kill();
			this.Close();
			Application.Exit();
		}

		private void lvSearchedFiles_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// The same pending-state arithmetic as lvBackFiles_ItemCheck, here driving the
			// select-all box and the protect button of the search list.
			int iItemCheckStatus = (e.NewValue == CheckState.Checked) ? 1 : -1;

			chbSearchedSelecAll.Checked = (lvSearchedFiles.CheckedItems.Count + iItemCheckStatus == lvSearchedFiles.Items.Count);
			btnProtectSearched.Enabled = lvSearchedFiles.CheckedItems.Count + iItemCheckStatus > 0;
		}

		private void chbSearchedSelecAll_Click(object sender, EventArgs e)
		{
			// Setting each row's Checked raises ItemCheck for that row, which recomputes the
			// protect button after each change.
			bool flChecked = chbSearchedSelecAll.Checked;
			foreach(ListViewItem lvi in lvSearchedFiles.Items)
			{
				lvi.Checked = flChecked;
			}
		}

		private void cmbHistory_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Back is enabled unless the first entry is selected, and forward unless the last one
			// is. Example with three entries: index 2 enables back only, index 0 forward only and
			// index 1 both. An empty list disables both.
			if(cmbHistory.SelectedIndex == -1 && cmbHistory.Items.Count == 0)
			{
				btnBack.Enabled = false;	
				btnForward.Enabled = false;
				return;
			}
			if(cmbHistory.SelectedIndex == cmbHistory.Items.Count - 1)
			{
				btnBack.Enabled = true;
				btnForward.Enabled = false;
				return;
			}
			if(cmbHistory.SelectedIndex == 0 && cmbHistory.Items.Count > 1)
			{
				btnBack.Enabled = false;
				btnForward.Enabled = true;
				return;
			}
			if(cmbHistory.SelectedIndex > 0 && cmbHistory.SelectedIndex < cmbHistory.Items.Count - 1)
			{
				btnBack.Enabled = true;
				btnForward.Enabled = true;
				return;
			}
		}

		private void compExplorer_SizeOverflow(object sender, EventArgs e)
		{
			// Stops the explorer's calculation without waiting for it, then shows the upgrade
			// message, passing AvialableSpace multiplied by 1024.
			compExplorer.StopNotWait();
			
			// upgrade account link
			MessageWithUpgrateLink message = new MessageWithUpgrateLink(Global._Account);
			message.ShowRunning(ParentForm,Global._Account.AvialableSpace*1024);
		}
	}
}
