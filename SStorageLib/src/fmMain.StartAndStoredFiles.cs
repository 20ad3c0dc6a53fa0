/*
 * Starts the application and drives the main window's browsing of backed-up files.
 * ApplicationStart keeps an optional file argument and stops if another instance holds the named
 * mutex. It then hooks global exception handlers, checks the database file, creates the proxy and
 * runs the form. Browsing pairs a tree (tvFiles), whose root nodes are computers, with a list
 * (lvFiles) that FillInfoFromNode refills from the proxy: disks for a computer node, and folders
 * and files for any other node. Visited nodes are appended to alHistory and cmbHistory, and
 * CurrentIndex marks the current entry for GoBack and GoForward. SelectItems turns the current
 * selection into strings that _Restore passes to the recovery starter.
 */
using System;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Resources;
using System.Security.Permissions;
using System.Collections.Specialized;

using LanriVo;
using SOSLibrary;
using SOSLibrary.SosClasses;
using CyveTix;
using SOSLibrary.Recovery;

using NordaRix;

namespace SStorageLib
{
	/// <summary>
	/// Summary description for fmMain.
	/// </summary>
	public partial class fmMain : SOSForm
	{
		#region Main
		/// <summary>
		/// Application entry point
		/// </summary>
		public static void ApplicationStart(string[] args)
		{
			LanriVo.Services.FW11_GDI_BugFix();
			SysLog.Trace(SysLog.Type.Debug, ".Net Framework call SStorage Main()");

			//------------------ Parse command line parameters
			if (args.Length > 0)
			{
				try
				{
					// Only the first argument is used. It stays in _sosFile until
					// SwitchUserAccount opens the wizard for it and clears it.
					_sosFile = args[0];
					SysLog.Trace("Wizard File: " + _sosFile);
				}
				catch (Exception Err)
				{
					SysLog.LogError(Err, "Error parsing Command Line parameters");
				}
			}
			//-------------------------------------------------------------------

			//------------------- Prepare the multi-instance application check
			if (IsInstanceExists())
			{
				try
				{
					// No form exists yet, so the warning has no owner. A failure to show it is
					// only logged, and the duplicate instance still stops.
					SOSMessageBox.Show(null, AppSettings.ApplicationCaption + SR.SS_MAIN_APP_RUNNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				catch (Exception ex)
				{
					SysLog.LogError(ex, "Error creating new instance at Main()");
				}
				// The return ends startup here, so the duplicate instance never hooks handlers or
				// creates a form.
				Application.Exit();
				return;
			}
			Application.DoEvents();
			//--------------------------------------------------------------------------

			// global handler for all exceptions in the main thread (UI) 
			ThreadExceptionHandler exHandler = new ThreadExceptionHandler();

			// hook them up
			Application.ThreadException += new ThreadExceptionEventHandler(exHandler.Application_ThreadException);
			// hook global unhandled error event
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(exHandler.UnhandledExceptionHandler);

			//-------------- Check DB
			if (!DBFileManager.CheckExistDBFile())
			{
				// When the database check fails, startup stops before the global path, the proxy
				// and the form are set up.
				Application.Exit();
				return;
			}
			//-------------------------------------------------------------------

			//-------------- Star main form
			Global.ApplicationPath = Application.StartupPath;
			// Every disk, folder, file and version lookup below goes through Global.Proxy, so it
			// must exist before the form runs.
			Global.Proxy = new Proxy();

			try
			{
				// Any setting other than "default" makes SR use the thread's current UI culture.
				// Errors are swallowed so that startup goes on with the culture SR already has.
				if (Config.Culture != "default")
					SR.ci = Thread.CurrentThread.CurrentUICulture;
			}
			catch { }

			// Blocks on the message loop until the main form closes.
			Application.Run(new fmMain());
			//-------------------------------------------------------------------
		}

		/// <summary>
		/// This is just to prevent starting multiple instances
		/// </summary>
		public static bool IsInstanceExists()
		{
			bool tmp;
			// The mutex name joins product name and version, so only instances of the same version
			// collide. tmp receives createdNew, which is false when another process already holds
			// the name; that case returns true. The mutex is kept in the static _mutex field.
			_mutex = new Mutex(false, Application.ProductName + " " + Application.ProductVersion, out tmp);
			return !tmp;
		}
		#endregion
		
		#region Internal methods
		/// <summary>
		/// Switches the backup button, label, link and menu item together, so they never disagree.
		/// </summary>
		private void SetBackupControlsEnable(bool State)
		{
			btnBackupNow.Enabled	= State;
			lbBackup.Enabled		= State;
			btnBackup.Enabled		= State;

			miBackupNow.Enabled		= State;
		}

		private void sbBottom_Resize(object sender, System.EventArgs e)
		{
			if (WindowState == FormWindowState.Minimized) return;
			// sbpnCommon takes the width left after 466 pixels but never less than its MinWidth.
			// For example, a 700-pixel bar gives 234. Nothing is resized while the window is
			// minimized.
			sbpnCommon.Width	=	Math.Max(sbpnCommon.MinWidth, sbBottom.Width - 466);
			this.Update();
		}

		/// <summary>
		/// Write-only. It prefixes a space to the status text and repaints at once with Update.
		/// </summary>
		public string SetCaption
		{
			set
			{
				sbpnCommon.Text = " " + value;
				this.Update();
			}
		}

		/// <summary>
		/// Collapses the tree pane to zero width and un-pushes the Folders button. The old width is
		/// saved in LastWidth so LoadRecoveryDataService_Finish can restore it.
		/// </summary>
		private void HideTree()
		{
			tvFiles.Dock = DockStyle.Bottom;
			tvFiles.Height = 0;
			LastWidth = pnLeft.Width;
			pnLeft.Width = 0;
			btnFolders.Pushed = false;
		}

		/// <summary>
		/// Runs when recovery data loading ends, possibly off the UI thread. In that case it
		/// re-invokes itself synchronously through Invoke and returns. On the UI thread it clears
		/// the list, both histories and the tree, then rebuilds the tree's root level from the
		/// computers the proxy lists for the account id.
		/// </summary>
		private void LoadRecoveryDataService_Finish(object sender, EventArgs args)
		{
			SysLog.Trace("Start LoadRecoveryDataService_Finish");
			if (this.InvokeRequired)
			{
				SysLog.Trace("Main.LoadRecoveryDataService_Finish Invoke Required");
				this.Invoke(new FinishDelegate(LoadRecoveryDataService_Finish),new object[] {sender, args});
				return;
			}

			SysLog.Trace("Main.LoadRecoveryDataService_Finish Invoke Not Required");

			lvFiles.Items.Clear();
			cmbHistory.Items.Clear();
			alHistory.Clear();
			tvFiles.Nodes.Clear();

			string[] computers = Global.Proxy.GetComputersList(Global._Account.id);
			// With no computers, a refresh error is shown first and adds an error row. In every
			// case a "no backed-up files" row follows, with checkboxes off. These rows keep the
			// default image index of -1, which SelectNodes and lvFiles_Click use to ignore them.
			if (computers.Length == 0)
			{
				SysLog.Trace("There is no computers.");
				ListViewItem item;
				if (SOSLibrary.RecoveryInfo.LoadRecoveryDataService.LastRefreshError.Length > 0)
				{
					SOSMessageBox.Show(this, string.Format(SR.SS_MAIN_ERROR_REFRESH_FROM_SERVER, AppSettings.ApplicationName) + SOSLibrary.RecoveryInfo.LoadRecoveryDataService.LastRefreshError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

					item = new ListViewItem();
					item.SubItems.Add(string.Format(SR.SS_MAIN_LVI_ERROR_REFRESH, AppSettings.ApplicationName));
					lvFiles.Items.Add(item);
					lvFiles.CheckBoxes = false;

					HideTree();
					EnableControls(true);

					cmbHistory.Items.Clear();
					cmbHistory.Text = "";
					FillAccountDetails();
				}

				item = new ListViewItem();
				item.SubItems.Add(string.Format(SR.SS_MAIN_NO_BACKUPED_FILES, AppSettings.ApplicationName));
				SysLog.Trace(string.Format(SR.SS_MAIN_NO_BACKUPED_FILES, AppSettings.ApplicationName));
				lvFiles.Items.Add(item);
				lvFiles.CheckBoxes = false;

				EnableControls(true);

				cmbHistory.Items.Clear();
				cmbHistory.Text = "";
				return;
			}

			// When computers exist, the tree pane is shown again, with the width HideTree saved if
			// the pane was collapsed.
			btnFolders.Pushed = true;
			if (pnLeft.Width == 0)
			{
				tvFiles.Dock = DockStyle.Left;
				pnLeft.Width = LastWidth;
			}

			SysLog.Trace("Add computer's treeview nodes");
			foreach (string computerName in computers)
			{
				TreeNode node = new TreeNode(computerName);
				// The empty child gives each computer an expand marker before its contents are
				// loaded; the recursive SelectNode skips children with empty text. A null Tag
				// marks a computer node, which makes FillInfoFromNode list disks instead of
				// folders.
				node.Nodes.Add("");
				node.Tag = null;
				node.ImageIndex = 0;
				AddNode(node);
			}

			SysLog.Trace("Clear classic view UI");
			tvFiles.SelectedNode = null;
			tvFiles.Visible = true;
			EnableControls(true);
			cmbHistory.Items.Clear();
			cmbHistory.Text = "";
		}

		private void BuildTree()
		{
			SysLog.Trace("start recover BuildTree");
			//--- Fill account details ---
			sbpnLogin.Text		= SR.SS_MAIN_AUTH_LOGIN + Global.Login;
			// The status bar shows the login and the account's available and used space before the
			// main panel is made visible.
			sbpnAccountSize.Text	= SR.SS_MAIN_AUTH_ACCOUNT_SIZE + Global._Account.GetAvailableSpace;
			sbpnSpace.Text		= SR.SS_MAIN_AUTH_USED_SPACE + Global._Account.GetUsedSpace;
			//----------------------------
			pnMainPanel.Visible = true;

			// The running check and the direct call to the finish handler both happen while the
			// RuningSection lock is held.
			lock(SOSLibrary.RecoveryInfo.LoadRecoveryDataService.RuningSection)
			{
				if(SOSLibrary.RecoveryInfo.LoadRecoveryDataService.IsAnyRuning)
					LoadRecoveryDataService_Finish(this, EventArgs.Empty);
			}
		}

		private void AddNode(TreeNode node)
		{
			// When called off the UI thread, the add is posted with BeginInvoke and the caller
			// does not wait for it.
			if(tvFiles.InvokeRequired)
			{
				AddNodeDelegate anD = new AddNodeDelegate(AddNode);
				BeginInvoke(anD, new object[] {node});
				
			}
			else
			{
				tvFiles.Nodes.Add(node);
			}
		}

		private void EnableControls(bool AreControlsEnable)
		{
			// Enables or disables the main panel and the refresh, switch-account and wizard menu
			// items together, then repaints.
			pnMainPanel.Enabled			= AreControlsEnable;

			miRefresh.Enabled				= AreControlsEnable;
			miSwitchUserAccount.Enabled	= AreControlsEnable;
			miWizard.Enabled				= AreControlsEnable;

			this.Update();
		}

		private void UpdateAccountInfo()
		{
			// The using block disposes the wait box even when a proxy call throws. Account id 0
			// means this client has no account yet. One is then created on the server from the
			// login and password, with recovered files under StartupPath\RecoveredFiles, and 15
			// async threads are written and read back. Otherwise the protected list is filled and
			// the stored thread count is read. In both cases the account is refreshed through
			// UpdateAccount and its details are redrawn.
			using(WaitBox WB = WaitBox.ShowBox(SR.ss_MAIN_AccountUpdateInfo, this))
			{
				if (Global._Account.id != 0)
				{
					FillProtectedList();
				}

				if (Global._Account.id == 0)
				{
					string tempPath = Application.StartupPath + "\\RecoveredFiles";
					string addressError;
					string globalURL = GlobalURL.GetGlobalAddress(Global._Account.Login, null, out addressError);

					Global._Account = Global.Proxy.CreateAccount_ExistServer_NewClient(this, Global.Login, Global.Password, tempPath, globalURL);
					FillAccountDetails();
					SOSLibrary.Global.WriteNumberOfAsyncThreads(Global._Account.Login, 15);
					Global.numberOfAsyncThreads = SOSLibrary.Global.ReadNumberOfAsyncThreads(Global._Account.Login);
				}
				else
				{
					Global.numberOfAsyncThreads = SOSLibrary.Global.ReadNumberOfAsyncThreads(Global._Account.Login);
				}
				Global._Account = Global.Proxy.UpdateAccount(Global._Account);
				FillAccountDetails();
			}
		}

		private void lvFiles_Resize(object sender, System.EventArgs e)
		{
			return;
		}

		/// <summary>
		/// Searches only under the root whose text equals the machine field, running the recursive
		/// overload on each of its children. It returns the first match, or null.
		/// </summary>
		private TreeNode SelectNode(string FullName)
		{
			TreeNode node = null;
			foreach (TreeNode n in tvFiles.Nodes)
			{
				if(n.Text == machine)
				{
					foreach(TreeNode hue in n.Nodes)
					{
						node = SelectNode(hue, FullName);
						if (node != null) return node;
					}
				}
			}
		
			return node;
		}

		/// <summary>
		/// A depth-first search that compares each node's Tag text with FullName and skips children
		/// with empty text. A hit is selected, expanded and appended to alHistory.
		/// lvFiles_DoubleClick then points CurrentIndex at that new last entry.
		/// </summary>
		private TreeNode SelectNode(TreeNode ParentNode, string FullName)
		{
			TreeNode Node = null;
			if (ParentNode.Tag.ToString() == FullName)
			{
				tvFiles.SelectedNode = ParentNode;
				alHistory.Add(ParentNode);
				ParentNode.Expand();
				return ParentNode;
			}
			foreach (TreeNode n in ParentNode.Nodes)
			{
				if(n.Text == "")
				{
					continue;
				}
				Node = SelectNode(n, FullName);
				if (Node != null) return Node;
			}
			
			
			return Node;
		}

		/// <summary>
		/// Finds the tree node whose Tag is the same object as node.Tag, checking each root and
		/// then recursing. It selects and expands the first match. Because this is an object
		/// comparison, a node with a null Tag matches the first root that also has a null Tag.
		/// </summary>
		private bool SelectNode(TreeNode node)
		{
			bool res = false;
			foreach (TreeNode nd in tvFiles.Nodes)
			{
				if (nd.Tag == node.Tag)
				{
					res = true;
					tvFiles.SelectedNode = nd;
					nd.Expand();
					return res;
				}
				foreach (TreeNode nd1 in nd.Nodes)
				{
					res = SelectNode(nd1, node);
					if (res) return res;
				}
			}
			return res;
		}

		/// <summary>
		/// Recursive helper that returns true at the first match, after selecting and expanding it.
		/// </summary>
		private bool SelectNode(TreeNode ParentNode, TreeNode node)
		{
			SysLog.Trace("Select node...");
			bool res = false;
			if (ParentNode.Tag == node.Tag)
			{
				res = true;
				tvFiles.SelectedNode = ParentNode;
				ParentNode.Expand();
				return res;
			}
			foreach (TreeNode n in ParentNode.Nodes)
			{
				res = SelectNode(n, node);
				if (res) return res;
			}
			
			return res;
		}

		private void lvFiles_DoubleClick(object sender, System.EventArgs e)
		{
			SysLog.Trace("ListView Files DoubleClick()...");
			if (!tvFiles.Visible)
			{
				tvFiles.Visible = true;
				tvFiles.Visible = false;
			}
			// Image indexes 0 to 2 are computers, disks and folders; other items, including files,
			// and rows with no image such as the message rows, are not opened.
			if (lvFiles.SelectedItems[0].ImageIndex > 2 || lvFiles.SelectedItems[0].ImageIndex == -1)
			{
				return;
			}

			// FlFocused = 1 makes SelectNodes keep the user's own selection instead of selecting
			// every row.
			FlFocused = 1;
			flBeenClicked = false;

			TreeNode node = null;
			// Disk and folder rows (images 1 and 2) find their tree node by the path in the row's
			// Tag. Computer rows (image 0) go to the else branch and match a root node by the name
			// in SubItems[1].
			if (lvFiles.SelectedItems[0].ImageIndex > 0)
			{
				SysLog.Trace("Full Path: " + lvFiles.SelectedItems[0].Tag.ToString());
				NodeExpand(tvFiles.SelectedNode);
				node = SelectNode(lvFiles.SelectedItems[0].Tag.ToString());

				CurrentIndex = alHistory.Count - 1;
				btnBack.Enabled = true;
				btnForward.Enabled = false;
				btnLevelUp.Enabled = true;

				btnDelete.Enabled = false;
				btnRecover.Enabled = true;

				lbDelete.Enabled = false;
				lbRecover.Enabled = true;

				// Each opened node's bracketed path is added to cmbHistory and shown as its text,
				// then the list is refilled from that node.
				string ResultPath = GetResultPath(node, "");
				SysLog.Trace("Result Path: " + ResultPath);
				cmbHistory.Items.Add(new NodeWrapper(node, ResultPath));
				cmbHistory.Text = new NodeWrapper(node, ResultPath).ToString();

				FillInfoFromNode(node);
				return;
			}
			else
			{
				foreach (TreeNode tnd in tvFiles.Nodes)
				{
					if (tnd.Text == lvFiles.SelectedItems[0].SubItems[1].Text)
					{
						node = tnd;
						tvFiles.SelectedNode = node;
						NodeExpand(node);
						break;
					}
				}
			}

			// From here on, Back is on, Forward is off, Delete is off and Recover is on, the same
			// as the disk and folder branch above.
			CurrentIndex = alHistory.Count - 1;
			btnBack.Enabled = true;
			btnForward.Enabled = false;
			btnLevelUp.Enabled = true;

			btnDelete.Enabled = false;
			btnRecover.Enabled = true;

			lbDelete.Enabled = false;
			lbRecover.Enabled = true;

			string resultPath = GetResultPath(node, "");
			SysLog.Trace("Result Path: " + resultPath);
			cmbHistory.Items.Add(new NodeWrapper(node, resultPath));
			cmbHistory.Text = new NodeWrapper(node, resultPath).ToString();

			FillInfoFromNode(node);
		}

		/// <summary>
		/// Acts on the first list row's image. A computer list (0) has no level above and returns.
		/// A disk list (1) is replaced by the computer list rebuilt from the root nodes. Any other
		/// list shows the parent of the selected tree node, appends it to both histories and
		/// selects it.
		/// </summary>
		private void LevelUp()
		{
			if ((tvFiles.Nodes == null) || (tvFiles.Nodes.Count == 0)) return;
			TreeNode node;
			if (lvFiles.Items[0].ImageIndex != 0)
			{
				if (lvFiles.Items[0].ImageIndex == 1)
				{
					btnLevelUp.Enabled = false;
					lvFiles.Items.Clear();
					foreach (TreeNode tn in tvFiles.Nodes)
					{
						ListViewItem item = new ListViewItem();
						item.Tag = tn;
						item.ImageIndex = tn.ImageIndex;
						item.SubItems.Add(tn.Text);
						item.Tag = null;
						// Views other than Details show only the item's own text, so the name is
						// copied there from the subitem that Details displays.
						if (lvFiles.View != View.Details) item.Text = item.SubItems[1].Text;
						lvFiles.Items.Add(item);
					}
					btnLevelUp.Enabled = false;
					return;
				}
				else
					node = tvFiles.SelectedNode.Parent;
			}
			else return;
			alHistory.Add(node);
			string ResultPath = GetResultPath(node, "");
			cmbHistory.Items.Add(new NodeWrapper(node, ResultPath));
			cmbHistory.Text = new NodeWrapper(node, ResultPath).ToString();
			CurrentIndex = alHistory.Count - 1;
			FillInfoFromNode(node);
			SelectNode(node);
		}

		private int SelectNodes()
		{
			// Returns 0 when the list is empty, holds a single message row (image -1), or has a
			// single selected row with image 5.
			if (lvFiles.Items.Count == 0 || (lvFiles.Items.Count == 1 && lvFiles.Items[0].ImageIndex == -1) || (lvFiles.SelectedItems.Count == 1 && lvFiles.SelectedItems[0].ImageIndex == 5)) return 0;
			// FlFocused 0 means no row was clicked, so every row is selected and the action
			// applies to the whole list.
			if (FlFocused == 0)
				foreach (ListViewItem item in lvFiles.Items) item.Selected = true;
			if (lvFiles.Items.Count == 0
				|| lvFiles.SelectedItems.Count == 0
				|| (lvFiles.Items.Count == 1 && lvFiles.Items[0].ImageIndex == -1)
				|| (lvFiles.SelectedItems.Count == 1 && lvFiles.SelectedItems[0].ImageIndex == 5))
			{
				return 0;
			}
			else
			{
				// Counts selected rows, leaving out any with image 5.
				int res = 0;
				foreach (ListViewItem item in lvFiles.SelectedItems)
				{
					if (item.ImageIndex != 5)
						res++;
				}
				return res;
			}
		}

		private void _Restore(string pathToRestore, bool includeOriginalPath)
		{
			// The selected strings are converted by ConvertToVlistpkDeltapk. The result is handed
			// to RecoverStarter with the destination folder and the flag that keeps or drops the
			// original paths.
			RecoverStarter.RecoverFiles(Global._Account, RecoveryService.ConvertToVlistpkDeltapk(Global._Account, SelectItems()), pathToRestore, includeOriginalPath);
		}

		/// <summary>
		/// Climbs parents to the first node with image index 0 and returns its text, so the node
		/// must lie under a computer node.
		/// </summary>
		private string GetComputerName(TreeNode node)
		{
			string res;
			if (node.ImageIndex > 0)
				res = GetComputerName(node.Parent);
			else
				res = node.Text;

			return res;
		}

		private StringCollection SelectItems()
		{
			// While lvResult is hidden, the browse list's selection is resolved for the current
			// computer by Global.GetSelectedFiles, or an empty collection is returned when
			// SelectNodes counts nothing. While lvResult is shown, each selected row's FileVersion
			// becomes "VlistPK|VersionNumber", for example "42|3".
			if (!lvResult.Visible)
			{
				string computerName = GetComputerName(tvFiles.SelectedNode);

				if (SelectNodes() == 0) return new StringCollection();
				return Global.GetSelectedFiles(computerName, lvFiles);
			}
			else
			{
				StringCollection pathes = new StringCollection();
				foreach (ListViewItem item in lvResult.SelectedItems)
				{
					FileVersion fv = (FileVersion)item.Tag;
					pathes.Add(fv.VlistPK + "|" + fv.VersionNumber.ToString());
				}
				return pathes;
			}
		}

		private void GoBack()
		{
			// The index is decremented first and undone if it drops below zero. For example, at 0
			// it goes to -1, is set back to 0, and nothing is shown. cmbHistory is set to the same
			// index as alHistory.
			CurrentIndex--;
			btnBack.Enabled = CurrentIndex > 0;
			btnForward.Enabled = true;

			if (CurrentIndex < 0)
			{
				CurrentIndex++;
				return;
			}

			cmbHistory.SelectedIndex = CurrentIndex;

			TreeNode node = (TreeNode)alHistory[CurrentIndex];
			SelectNode(node);
			FillInfoFromNode(node);
		}

		private void GoForward()
		{
			btnBack.Enabled = true;
			// The index is incremented first. Forward stays on only while entries remain after it,
			// and reaching Count is undone. For example, with 3 entries at index 2, it goes to 3,
			// is set back to 2, and nothing changes.
			CurrentIndex++;
			btnForward.Enabled = CurrentIndex < alHistory.Count - 1;
			if ((CurrentIndex == alHistory.Count) || (CurrentIndex == -1))
			{
				CurrentIndex--;
				return;
			}
			cmbHistory.SelectedIndex = CurrentIndex;

			TreeNode node = (TreeNode)alHistory[CurrentIndex];
			SelectNode(node);
			FillInfoFromNode(node);
		}

		private void miSwitchUserAccount_Click(object sender, System.EventArgs e)
		{
			SwitchUserAccount();
		}

		private void SwitchUserAccount()
		{
			// At least 200 is kept as the tree width to restore, so a collapsed pane is not saved
			// with zero width.
			LastWidth = Math.Max(200, pnLeft.Width);

			tcAll.SelectedTab = tpStorage;
			tcBackupModeExtra.SelectedTab = tpDrag;

			ucOptionsContainer.RefreshControls();

			if (pnLeft.Width > 0)
				Config.Width = pnLeft.Width;
			else
				Config.Width = LastWidth;
			Config.Folders = btnFolders.Pushed;
			// Config.Columns needs at least as many entries as lvFiles has columns.
			for(int i = 0; i < lvFiles.Columns.Count; i++)
			{
				Config.Columns[i] = lvFiles.Columns[i].Width;
			}

			// A maximized window is saved as IsMaximized with a zero size. Otherwise the current
			// height and width are stored.
			if (WindowState == FormWindowState.Maximized)
			{
				Config.IsMaximized = true;
				Config.FormHeight = 0;
				Config.FormWidth = 0;
			}
			else
			{
				Config.IsMaximized = false;
				Config.FormHeight = Height;
				Config.FormWidth = Width;
			}
			// Auto-login and the saved password are turned off before saving, so the next login
			// prompt asks for credentials.
			Config.AutoLogin = false;
			Config.SavePassword = false;

			Config.Save();

			Visible = false;
			// The form stays hidden during login, and a failed or cancelled login ends the
			// application.
			if (!Login(true, true))
			{
				Application.Exit();
				return;
			}

			if (!Config.ShowWizard)
				Visible = true;

			// The wizard opens when the config asks for it or a start-up file is pending. The file
			// is then cleared so it opens only once.
			if (Config.ShowWizard || _sosFile != null)
			{
				ShowWizard();
				_sosFile = null;
			}
		}

		private void FillInfoFromNode(TreeNode Node)
		{
			// Recover stays off until a row is clicked or opened. btnLevelUp.Tag records the node
			// being shown.
			btnRecover.Enabled = false;
			lbRecover.Enabled = false;

			SysLog.Trace("FillInfoFromNode(): " + Node.Text);

			lvFiles.Items.Clear();
			lvFiles.SmallImageList = imageLists1.ilTreeView;
			btnLevelUp.Tag = Node;
			
			string fullName;
			if (Node.Tag == null)
			{
				fullName = Node.Text;
			}
			else
			{
				fullName = Node.Tag.ToString();
			}
			SysLog.Trace("Full name: " + fullName);
			if (Node.Tag == null)
			{
				// A null Tag means a computer node. Its disks become rows with image 1 and the
				// disk name as Tag. A null disk list leaves the list empty and the Level Up button
				// unchanged.
				string[] listOfDisks = Global.Proxy.GetDisksList(Global._Account, Node.Text);
				if (listOfDisks == null)
					return;
				
				foreach (string Disk in listOfDisks)
				{
					ListViewItem item = new ListViewItem();
					item.SubItems.Add(Disk);
					item.ImageIndex = 1;
					item.StateImageIndex = 4;
					item.Tag = Disk;
					lvFiles.Items.Add(item);
				}
			}
			else
			{
				// Folders come first, with image 2 and their full name as Tag. The files of the
				// node's path on the machine computer follow.
				RecoverObject[] listOfFolders = Global.Proxy.GetFoldersList(Global._Account, Node.Tag.ToString(), machine);
				if (listOfFolders != null)
					foreach (RecoverObject Folder in listOfFolders)
					{
						ListViewItem item = new ListViewItem();
						item.SubItems.Add(Folder.ToString());
						item.ImageIndex = 2;
						item.StateImageIndex = 4;
						item.Tag = Folder.FullName;
						lvFiles.Items.Add(item);
					}
				_File[] listOfFiles = Global.Proxy.GetFilesList(Global._Account, fullName, machine);
				if (listOfFiles == null)
				{
					return;
				}
				
				for (int i = 0; i < listOfFiles.Length; i++)
				{
					ListViewItem item = new ListViewItem();
					item.Tag = listOfFiles[i];
					item.SubItems.Add(listOfFiles[i].ToString());

					// Icons are cached per extension in htIcons. The first file of an extension
					// asks the shell for a small icon by name only (UseFileAttributes does not
					// touch the file), adds it to ilTreeView and stores its index. When there is
					// no icon, index 3 is stored. Later files with that extension reuse the stored
					// index.
					string filecExtension = (new FileInfo(listOfFiles[i].FileName)).Extension;
					if (htIcons.ContainsKey(filecExtension))
					{
						item.ImageIndex = (int)htIcons[filecExtension];
					}
					else
					{
						LanriVo.ImageService.SHFILEINFO shinfo = LanriVo.ImageService.GetIconInfo(listOfFiles[i].FileName, ImageService.SHGFI.Icon | ImageService.SHGFI.SmallIcon | ImageService.SHGFI.UseFileAttributes);

						if (shinfo.hIcon != IntPtr.Zero)
						{
							Icon ic = Icon.FromHandle(shinfo.hIcon);
							imageLists1.ilTreeView.Images.Add(ic);
							htIcons.Add(filecExtension, imageLists1.ilTreeView.Images.Count - 1);
							item.ImageIndex = (int)htIcons[filecExtension];
						}
						else
						{
							htIcons.Add(filecExtension, 3);
							item.ImageIndex = 3;
						}
						item.StateImageIndex = 6;
					}

					_File file = listOfFiles[i];
					item.SubItems.Add(file.GetFileSize);
					// The last entry of FileVersions is shown as the current version, so the array
					// must not be empty. The row's Tag is replaced by that FileVersion, which
					// lvFiles_Click casts back.
					item.SubItems.Add("v" + file.FileVersions[file.FileVersions.Length - 1].VersionNumber.ToString());
					item.SubItems.Add(CyveTix.Recovery.FilesTypes.TypeOfFile((new FileInfo(file.FileName)).Extension));
					item.SubItems.Add(file.FileVersions[file.FileVersions.Length - 1].VersionDate.ToString());
					item.Tag = file.FileVersions[file.FileVersions.Length - 1];
					if (lvFiles.View != View.Details) item.Text = item.SubItems[1].Text;
					lvFiles.Items.Add(item);
				}
			}
			// Level Up is turned off when the list shows computers (image 0) and turned on
			// otherwise.
			if ((lvFiles.Items.Count > 0) && (lvFiles.Items[0].ImageIndex == 0))
				btnLevelUp.Enabled = false;
			else
				btnLevelUp.Enabled = true;
		}

		public void SetNode(System.Windows.Forms.TreeNode Node, string FullPath)
		{
			// FullPath is not used. Only the node decides what is listed.
			FillInfoFromNode(Node);
		}

		/// <summary>
		/// Climbs to the computer node, putting each node's text and a backslash in front of the
		/// path. For example, folder Docs under disk C: under PC1 becomes "Docs\", then "C:\Docs\",
		/// then "[PC1] C:\Docs\". A null node or missing parent is logged, and the partial string
		/// is returned.
		/// </summary>
		private string GetResultPath(TreeNode Node, string ResultString)
		{
			try
			{
				if (Node.ImageIndex == 0)
					return "[" + Node.Text + "] " + ResultString;
				else
					return GetResultPath(Node.Parent, Node.Text + "\\" + ResultString);
			}
			catch (Exception e)
			{
				SysLog.LogError(e, "Error at GetResultPath(), see TraceLog for more info");
				if (Node != null)
					SysLog.Trace("Error -> " + Node.Text + "; " + ResultString);
				else
					SysLog.Trace("Error -> " + ResultString);
				return ResultString;
			}
		}

		private void lvFiles_Click(object sender, System.EventArgs e)
		{
			FlFocused = 1;
			// The row is found from the stored ItemX and ItemY position. Message rows (image -1)
			// are ignored, and other rows turn on Delete and Recover.
			ListViewItem item = ((ListView)sender).GetItemAt(ItemX, ItemY);
			if (item == null) return;

			if (item.ImageIndex == -1) return;
			btnDelete.Enabled  = true;
			btnRecover.Enabled = true;
			lbDelete.Enabled = true;
			lbRecover.Enabled = true;

			if (item == null) return;
			// Only rows with image 5 or above continue. The clicked column is found by adding up
			// column widths. For example, with widths 150, 200, 80 and 60, X=450 falls in column 3
			// (430 to 490), and the combo is placed at Left 430.
			if (item.ImageIndex < 5) return;
			selectedItem = item;
			int w = 0;
			for (int i = 0; i < lvFiles.Columns.Count; i++)
			{
				if ((ItemX > w) && (ItemX < w + lvFiles.Columns[i].Width))
				{
					// Only column 3, the "vN" version column, opens the version picker.
					// selectedItem and subitem keep the row and cell for
					// cmb1_SelectionChangeCommitted.
					if (i != 3) return;

					subitem = item.SubItems[i];
					Rectangle r = ((ListView)sender).GetItemRect(item.Index);

					SilentComboBox comboBox = new SilentComboBox();

					FileVersion fv = (FileVersion)item.Tag;
					comboBox.Parent = (ListView)sender;
					comboBox.Items.Clear();
					int currVersionNumber = 0;
					// k is the combo index of each version added. When no version matches the cell
					// text, currVersionNumber stays 0 and the first entry is preselected.
					int k = -1;
					foreach (FileVersion fv1 in Global.Proxy.GetFileVersions(fv))
					{
						k++;
						comboBox.Items.Add(new VersionWrapper(fv1));
						if (Global.StringsAreIdentical(subitem.Text, "v" + fv1.VersionNumber.ToString()))
							currVersionNumber = k;
					}

					comboBox.SelectedIndex = currVersionNumber;
					comboBox.SelectedItem = comboBox.Items[currVersionNumber];

					comboBox.Left = w;

					comboBox.Top = r.Top - 2;
					comboBox.Height = r.Height;
					comboBox.Text = subitem.Text;
					comboBox.Width = 230;
					comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
					// Committing a choice and moving the mouse off the combo both go to the same
					// handler, which writes back the selection and removes the combo.
					comboBox.SelectionChangeCommitted += new EventHandler(cmb1_SelectionChangeCommitted);
					comboBox.MouseLeave += new EventHandler(cmb1_SelectionChangeCommitted);
					((ListView)sender).Controls.Add(comboBox);
					return;
				}
				w += lvFiles.Columns[i].Width;
			}
		}

		private void cmb1_SelectionChangeCommitted(object sender, EventArgs e)
		{
			SilentComboBox comboBox = (SilentComboBox)sender;
			VersionWrapper fv21 = (VersionWrapper)comboBox.SelectedItem;

			// The chosen "vN" label goes into the version cell and its date into column 5. The
			// combo is removed, and the row's Tag becomes the chosen FileVersion, so later reads
			// of the Tag see that version.
			subitem.Text = fv21.SelectedVersion;
			selectedItem.SubItems[5].Text = fv21.version.VersionDate.ToString();
			lvFiles.Controls.Remove(comboBox);
			selectedItem.Tag = fv21.version;
		}
		#endregion
	}
}
