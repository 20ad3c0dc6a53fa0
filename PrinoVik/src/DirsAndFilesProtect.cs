/*
 * A user control that shows a folder tree beside a checkable file list and keeps the list's check
 * boxes and colours in step with two protect managers held by the tree. Selecting a folder
 * rebuilds the list from the data provider. Ticking a row adds or removes the file in the protect
 * manager, and that manager's ChangeState event writes the state back to every row. Live
 * protection is shown in green and changed from the context menu. The version column opens a
 * drop-down that rebuilds the row. Loading, expanding or collapsing starts a worker that warms the
 * provider's cache by walking the tree on the UI thread.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using NordaRix;
using LanriVo;
using System.Text;
using System.Threading;
using PrinoVik.EditingListView;
using System.Collections;

namespace PrinoVik
{
	/// <summary>
	/// The data and image providers live on trvFolders and are only passed through by the
	/// properties here, so the tree and the list always read the same providers.
	/// </summary>
	public class DirsAndFilesProtect : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel pnlFolders;
		private System.Windows.Forms.Panel pnlFiles;
		private System.Windows.Forms.ContextMenu mncListView;
		private System.Windows.Forms.MenuItem mniView;
		private System.Windows.Forms.MenuItem mniLarge;
		private System.Windows.Forms.MenuItem mniDetails;
		private System.Windows.Forms.MenuItem mniSmal;
		private System.Windows.Forms.MenuItem mniList;
		private System.Windows.Forms.MenuItem mniSelect;
		private System.Windows.Forms.MenuItem mniDeselect;
		private ExplorerTreeView trvFolders;
		private ListViewEx ltvFiles;
		private System.Windows.Forms.MenuItem mniEnableLiveProtect;
		private System.Windows.Forms.MenuItem mniDisableLiveProtect;
		private SilentComboBox ddlVersion;

		/// <summary>
		/// Defaults to false. It gates the green colouring and the live protect menu entries. Rows
		/// already shown keep their colour until a refill or a live manager ChangeState event.
		/// </summary>
		private bool _enableLiveProtect=false;
		private System.Windows.Forms.Splitter fcSplitter;
		private System.Windows.Forms.MenuItem mniDelete;

		/// <summary>
		/// The row whose version cell the drop-down is editing. It is set before the drop-down gets
		/// a selection and is cleared when editing ends.
		/// </summary>
		private ListViewItem editingItem;
		/// <summary>
		/// Read by the recursive cache walk at each step. Setting it to false makes a running walk
		/// return early.
		/// </summary>
		private bool runFill;
		/// <summary>
		/// The latest cache worker. It stays null until AsyncCacheData runs with caching enabled.
		/// </summary>
		private Thread thread;

		public event TreeViewEventHandler TreeAfterSelect; 
		protected virtual void OnTreeAfterSelect(TreeViewEventArgs e)
		{
			if (TreeAfterSelect != null)
				TreeAfterSelect(this, e); 
		}

		public event CommandEventHandler Command; 
		/// <summary>
		/// Only the delete menu raises this. The selected rows' tags travel in the args.
		/// </summary>
		protected virtual void OnCommand(string commandName, ArrayList tags )
		{
			if (Command != null)
				Command(this, new CommandEventArgs(commandName,tags)); 
		}

        protected override void Dispose(bool disposing)
        {
            // Stop the cache worker before the controls it walks are disposed.
            if (disposing && thread != null)
            {
                thread.Abort();
            };
            base.Dispose(disposing);
        }

		public event EventHandler ListViewSelectedIndexChanged; 
		protected virtual void OnSelectedIndexChanged(EventArgs e)
		{
			if (ListViewSelectedIndexChanged != null)
				ListViewSelectedIndexChanged(this, e); 
		}

		#region Implementation

		/// <summary>
		/// The subscriptions must come after InitializeComponent, because trvFolders and its
		/// managers only exist once it has run.
		/// </summary>
		public DirsAndFilesProtect()
		{
			InitializeComponent();
			trvFolders.ThrowMessageBox+=new RecursiveFSTreeView.ThrowMessageBoxEventHandler(trvFolders_ThrowMessageBox);
			trvFolders.protectManager.ChangeState+=new ProtectManager.ChangeStateEventHandler(protectManager_ChangeState);
			trvFolders._liveProtectManager.ChangeState+=new ProtectManager.ChangeStateEventHandler(_liveProtectManager_ChangeState);

			trvFolders.AfterCollapse+=new TreeViewEventHandler(trvFolders_AfterCollapse);
			trvFolders.AfterExpand+=new TreeViewEventHandler(trvFolders_AfterExpand);
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DirsAndFilesProtect));
			this.pnlFolders = new System.Windows.Forms.Panel();
			this.trvFolders = new PrinoVik.ExplorerTreeView();
			this.fcSplitter = new System.Windows.Forms.Splitter();
			this.pnlFiles = new System.Windows.Forms.Panel();
			this.ddlVersion = new SilentComboBox();
			this.ltvFiles = new PrinoVik.EditingListView.ListViewEx();
			this.mncListView = new System.Windows.Forms.ContextMenu();
			this.mniView = new System.Windows.Forms.MenuItem();
			this.mniLarge = new System.Windows.Forms.MenuItem();
			this.mniDetails = new System.Windows.Forms.MenuItem();
			this.mniSmal = new System.Windows.Forms.MenuItem();
			this.mniList = new System.Windows.Forms.MenuItem();
			this.mniSelect = new System.Windows.Forms.MenuItem();
			this.mniDeselect = new System.Windows.Forms.MenuItem();
			this.mniEnableLiveProtect = new System.Windows.Forms.MenuItem();
			this.mniDisableLiveProtect = new System.Windows.Forms.MenuItem();
			this.mniDelete = new System.Windows.Forms.MenuItem();
			this.pnlFolders.SuspendLayout();
			this.pnlFiles.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlFolders
			// 
			this.pnlFolders.AccessibleDescription = resources.GetString("pnlFolders.AccessibleDescription");
			this.pnlFolders.AccessibleName = resources.GetString("pnlFolders.AccessibleName");
			this.pnlFolders.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlFolders.Anchor")));
			this.pnlFolders.AutoScroll = ((bool)(resources.GetObject("pnlFolders.AutoScroll")));
			this.pnlFolders.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlFolders.AutoScrollMargin")));
			this.pnlFolders.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlFolders.AutoScrollMinSize")));
			this.pnlFolders.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlFolders.BackgroundImage")));
			this.pnlFolders.Controls.Add(this.trvFolders);
			this.pnlFolders.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlFolders.Dock")));
			this.pnlFolders.Enabled = ((bool)(resources.GetObject("pnlFolders.Enabled")));
			this.pnlFolders.Font = ((System.Drawing.Font)(resources.GetObject("pnlFolders.Font")));
			this.pnlFolders.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlFolders.ImeMode")));
			this.pnlFolders.Location = ((System.Drawing.Point)(resources.GetObject("pnlFolders.Location")));
			this.pnlFolders.Name = "pnlFolders";
			this.pnlFolders.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlFolders.RightToLeft")));
			this.pnlFolders.Size = ((System.Drawing.Size)(resources.GetObject("pnlFolders.Size")));
			this.pnlFolders.TabIndex = ((int)(resources.GetObject("pnlFolders.TabIndex")));
			this.pnlFolders.Text = resources.GetString("pnlFolders.Text");
			this.pnlFolders.Visible = ((bool)(resources.GetObject("pnlFolders.Visible")));
			// 
			// trvFolders
			// 
			this.trvFolders.AccessibleDescription = resources.GetString("trvFolders.AccessibleDescription");
			this.trvFolders.AccessibleName = resources.GetString("trvFolders.AccessibleName");
			this.trvFolders.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("trvFolders.Anchor")));
			this.trvFolders.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("trvFolders.BackgroundImage")));
			this.trvFolders.DataProvider = null;
			this.trvFolders.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("trvFolders.Dock")));
			this.trvFolders.Enabled = ((bool)(resources.GetObject("trvFolders.Enabled")));
			this.trvFolders.Font = ((System.Drawing.Font)(resources.GetObject("trvFolders.Font")));
			this.trvFolders.ImageIndex = ((int)(resources.GetObject("trvFolders.ImageIndex")));
			this.trvFolders.ImagesProvider = null;
			this.trvFolders.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("trvFolders.ImeMode")));
			this.trvFolders.Indent = ((int)(resources.GetObject("trvFolders.Indent")));
			this.trvFolders.ItemHeight = ((int)(resources.GetObject("trvFolders.ItemHeight")));
			this.trvFolders.Location = ((System.Drawing.Point)(resources.GetObject("trvFolders.Location")));
			this.trvFolders.Name = "trvFolders";
			this.trvFolders.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("trvFolders.RightToLeft")));
			this.trvFolders.SelectedImageIndex = ((int)(resources.GetObject("trvFolders.SelectedImageIndex")));
			this.trvFolders.Size = ((System.Drawing.Size)(resources.GetObject("trvFolders.Size")));
			this.trvFolders.TabIndex = ((int)(resources.GetObject("trvFolders.TabIndex")));
			this.trvFolders.Text = resources.GetString("trvFolders.Text");
			this.trvFolders.Visible = ((bool)(resources.GetObject("trvFolders.Visible")));
			this.trvFolders.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvFolders_AfterSelect);
			// 
			// fcSplitter
			// 
			this.fcSplitter.AccessibleDescription = resources.GetString("fcSplitter.AccessibleDescription");
			this.fcSplitter.AccessibleName = resources.GetString("fcSplitter.AccessibleName");
			this.fcSplitter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("fcSplitter.Anchor")));
			this.fcSplitter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("fcSplitter.BackgroundImage")));
			this.fcSplitter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("fcSplitter.Dock")));
			this.fcSplitter.Enabled = ((bool)(resources.GetObject("fcSplitter.Enabled")));
			this.fcSplitter.Font = ((System.Drawing.Font)(resources.GetObject("fcSplitter.Font")));
			this.fcSplitter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("fcSplitter.ImeMode")));
			this.fcSplitter.Location = ((System.Drawing.Point)(resources.GetObject("fcSplitter.Location")));
			this.fcSplitter.MinExtra = ((int)(resources.GetObject("fcSplitter.MinExtra")));
			this.fcSplitter.MinSize = ((int)(resources.GetObject("fcSplitter.MinSize")));
			this.fcSplitter.Name = "fcSplitter";
			this.fcSplitter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("fcSplitter.RightToLeft")));
			this.fcSplitter.Size = ((System.Drawing.Size)(resources.GetObject("fcSplitter.Size")));
			this.fcSplitter.TabIndex = ((int)(resources.GetObject("fcSplitter.TabIndex")));
			this.fcSplitter.TabStop = false;
			this.fcSplitter.Visible = ((bool)(resources.GetObject("fcSplitter.Visible")));
			// 
			// pnlFiles
			// 
			this.pnlFiles.AccessibleDescription = resources.GetString("pnlFiles.AccessibleDescription");
			this.pnlFiles.AccessibleName = resources.GetString("pnlFiles.AccessibleName");
			this.pnlFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlFiles.Anchor")));
			this.pnlFiles.AutoScroll = ((bool)(resources.GetObject("pnlFiles.AutoScroll")));
			this.pnlFiles.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlFiles.AutoScrollMargin")));
			this.pnlFiles.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlFiles.AutoScrollMinSize")));
			this.pnlFiles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlFiles.BackgroundImage")));
			this.pnlFiles.Controls.Add(this.ddlVersion);
			this.pnlFiles.Controls.Add(this.ltvFiles);
			this.pnlFiles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlFiles.Dock")));
			this.pnlFiles.Enabled = ((bool)(resources.GetObject("pnlFiles.Enabled")));
			this.pnlFiles.Font = ((System.Drawing.Font)(resources.GetObject("pnlFiles.Font")));
			this.pnlFiles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlFiles.ImeMode")));
			this.pnlFiles.Location = ((System.Drawing.Point)(resources.GetObject("pnlFiles.Location")));
			this.pnlFiles.Name = "pnlFiles";
			this.pnlFiles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlFiles.RightToLeft")));
			this.pnlFiles.Size = ((System.Drawing.Size)(resources.GetObject("pnlFiles.Size")));
			this.pnlFiles.TabIndex = ((int)(resources.GetObject("pnlFiles.TabIndex")));
			this.pnlFiles.Text = resources.GetString("pnlFiles.Text");
			this.pnlFiles.Visible = ((bool)(resources.GetObject("pnlFiles.Visible")));
			// 
			// ddlVersion
			// 
			this.ddlVersion.AccessibleDescription = resources.GetString("ddlVersion.AccessibleDescription");
			this.ddlVersion.AccessibleName = resources.GetString("ddlVersion.AccessibleName");
			this.ddlVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ddlVersion.Anchor")));
			this.ddlVersion.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ddlVersion.BackgroundImage")));
			this.ddlVersion.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ddlVersion.Dock")));
			this.ddlVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ddlVersion.Enabled = ((bool)(resources.GetObject("ddlVersion.Enabled")));
			this.ddlVersion.Font = ((System.Drawing.Font)(resources.GetObject("ddlVersion.Font")));
			this.ddlVersion.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ddlVersion.ImeMode")));
			this.ddlVersion.IntegralHeight = ((bool)(resources.GetObject("ddlVersion.IntegralHeight")));
			this.ddlVersion.ItemHeight = ((int)(resources.GetObject("ddlVersion.ItemHeight")));
			this.ddlVersion.Items.AddRange(new object[] {
															resources.GetString("ddlVersion.Items"),
															resources.GetString("ddlVersion.Items1"),
															resources.GetString("ddlVersion.Items2"),
															resources.GetString("ddlVersion.Items3"),
															resources.GetString("ddlVersion.Items4"),
															resources.GetString("ddlVersion.Items5"),
															resources.GetString("ddlVersion.Items6")});
			this.ddlVersion.Location = ((System.Drawing.Point)(resources.GetObject("ddlVersion.Location")));
			this.ddlVersion.MaxDropDownItems = ((int)(resources.GetObject("ddlVersion.MaxDropDownItems")));
			this.ddlVersion.MaxLength = ((int)(resources.GetObject("ddlVersion.MaxLength")));
			this.ddlVersion.Name = "ddlVersion";
			this.ddlVersion.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ddlVersion.RightToLeft")));
			this.ddlVersion.Size = ((System.Drawing.Size)(resources.GetObject("ddlVersion.Size")));
			this.ddlVersion.TabIndex = ((int)(resources.GetObject("ddlVersion.TabIndex")));
			this.ddlVersion.Text = resources.GetString("ddlVersion.Text");
			this.ddlVersion.Visible = ((bool)(resources.GetObject("ddlVersion.Visible")));
			this.ddlVersion.SelectedIndexChanged += new System.EventHandler(this.ddlVersion_SelectedIndexChanged);
			// 
			// ltvFiles
			// 
			this.ltvFiles.AccessibleDescription = resources.GetString("ltvFiles.AccessibleDescription");
			this.ltvFiles.AccessibleName = resources.GetString("ltvFiles.AccessibleName");
			this.ltvFiles.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("ltvFiles.Alignment")));
			this.ltvFiles.AllowColumnReorder = true;
			this.ltvFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ltvFiles.Anchor")));
			this.ltvFiles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ltvFiles.BackgroundImage")));
			this.ltvFiles.CheckBoxes = true;
			this.ltvFiles.ContextMenu = this.mncListView;
			this.ltvFiles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ltvFiles.Dock")));
			this.ltvFiles.DoubleClickActivation = false;
			this.ltvFiles.Enabled = ((bool)(resources.GetObject("ltvFiles.Enabled")));
			this.ltvFiles.Font = ((System.Drawing.Font)(resources.GetObject("ltvFiles.Font")));
			this.ltvFiles.FullRowSelect = true;
			this.ltvFiles.GridLines = true;
			this.ltvFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.ltvFiles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ltvFiles.ImeMode")));
			this.ltvFiles.LabelWrap = ((bool)(resources.GetObject("ltvFiles.LabelWrap")));
			this.ltvFiles.Location = ((System.Drawing.Point)(resources.GetObject("ltvFiles.Location")));
			this.ltvFiles.Name = "ltvFiles";
			this.ltvFiles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ltvFiles.RightToLeft")));
			this.ltvFiles.Size = ((System.Drawing.Size)(resources.GetObject("ltvFiles.Size")));
			this.ltvFiles.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.ltvFiles.TabIndex = ((int)(resources.GetObject("ltvFiles.TabIndex")));
			this.ltvFiles.Text = resources.GetString("ltvFiles.Text");
			this.ltvFiles.View = System.Windows.Forms.View.Details;
			this.ltvFiles.Visible = ((bool)(resources.GetObject("ltvFiles.Visible")));
			this.ltvFiles.SelectedIndexChanged += new System.EventHandler(this.ltvFiles_SelectedIndexChanged);
			this.ltvFiles.SubItemEndEditing += new PrinoVik.EditingListView.SubItemEndEditingEventHandler(this.ltvFiles_SubItemEndEditing);
			this.ltvFiles.SubItemClicked += new PrinoVik.EditingListView.SubItemEventHandler(this.ltvFiles_SubItemClicked);
			this.ltvFiles.CustomDraw += new PrinoVik.EditingListView.CustomDrawHandler(this.ltvFiles_CustomDraw);
			this.ltvFiles.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ltvFiles_ItemCheck);
			// 
			// mncListView
			// 
			this.mncListView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.mniView,
																						this.mniSelect,
																						this.mniDeselect,
																						this.mniEnableLiveProtect,
																						this.mniDisableLiveProtect,
																						this.mniDelete});
			this.mncListView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mncListView.RightToLeft")));
			this.mncListView.Popup += new System.EventHandler(this.mncListView_Popup);
			// 
			// mniView
			// 
			this.mniView.Enabled = ((bool)(resources.GetObject("mniView.Enabled")));
			this.mniView.Index = 0;
			this.mniView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mniLarge,
																					this.mniDetails,
																					this.mniSmal,
																					this.mniList});
			this.mniView.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mniView.Shortcut")));
			this.mniView.ShowShortcut = ((bool)(resources.GetObject("mniView.ShowShortcut")));
			this.mniView.Text = resources.GetString("mniView.Text");
			this.mniView.Visible = ((bool)(resources.GetObject("mniView.Visible")));
			this.mniView.Popup += new System.EventHandler(this.mniView_Popup);
			// 
			// mniLarge
			// 
			this.mniLarge.Enabled = ((bool)(resources.GetObject("mniLarge.Enabled")));
			this.mniLarge.Index = 0;
			this.mniLarge.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mniLarge.Shortcut")));
			this.mniLarge.ShowShortcut = ((bool)(resources.GetObject("mniLarge.ShowShortcut")));
			this.mniLarge.Text = resources.GetString("mniLarge.Text");
			this.mniLarge.Visible = ((bool)(resources.GetObject("mniLarge.Visible")));
			this.mniLarge.Click += new System.EventHandler(this.mniLarge_Click);
			// 
			// mniDetails
			// 
			this.mniDetails.Enabled = ((bool)(resources.GetObject("mniDetails.Enabled")));
			this.mniDetails.Index = 1;
			this.mniDetails.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mniDetails.Shortcut")));
			this.mniDetails.ShowShortcut = ((bool)(resources.GetObject("mniDetails.ShowShortcut")));
			this.mniDetails.Text = resources.GetString("mniDetails.Text");
			this.mniDetails.Visible = ((bool)(resources.GetObject("mniDetails.Visible")));
			this.mniDetails.Click += new System.EventHandler(this.mniDetails_Click);
			// 
			// mniSmal
			// 
			this.mniSmal.Enabled = ((bool)(resources.GetObject("mniSmal.Enabled")));
			this.mniSmal.Index = 2;
			this.mniSmal.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mniSmal.Shortcut")));
			this.mniSmal.ShowShortcut = ((bool)(resources.GetObject("mniSmal.ShowShortcut")));
			this.mniSmal.Text = resources.GetString("mniSmal.Text");
			this.mniSmal.Visible = ((bool)(resources.GetObject("mniSmal.Visible")));
			this.mniSmal.Click += new System.EventHandler(this.mniSmal_Click);
			// 
			// mniList
			// 
			this.mniList.Enabled = ((bool)(resources.GetObject("mniList.Enabled")));
			this.mniList.Index = 3;
			this.mniList.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mniList.Shortcut")));
			this.mniList.ShowShortcut = ((bool)(resources.GetObject("mniList.ShowShortcut")));
			this.mniList.Text = resources.GetString("mniList.Text");
			this.mniList.Visible = ((bool)(resources.GetObject("mniList.Visible")));
			this.mniList.Click += new System.EventHandler(this.mniList_Click);
			// 
			// mniSelect
			// 
			this.mniSelect.Enabled = ((bool)(resources.GetObject("mniSelect.Enabled")));
			this.mniSelect.Index = 1;
			this.mniSelect.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mniSelect.Shortcut")));
			this.mniSelect.ShowShortcut = ((bool)(resources.GetObject("mniSelect.ShowShortcut")));
			this.mniSelect.Text = resources.GetString("mniSelect.Text");
			this.mniSelect.Visible = ((bool)(resources.GetObject("mniSelect.Visible")));
			this.mniSelect.Click += new System.EventHandler(this.mniSelect_Click);
			// 
			// mniDeselect
			// 
			this.mniDeselect.Enabled = ((bool)(resources.GetObject("mniDeselect.Enabled")));
			this.mniDeselect.Index = 2;
			this.mniDeselect.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mniDeselect.Shortcut")));
			this.mniDeselect.ShowShortcut = ((bool)(resources.GetObject("mniDeselect.ShowShortcut")));
			this.mniDeselect.Text = resources.GetString("mniDeselect.Text");
			this.mniDeselect.Visible = ((bool)(resources.GetObject("mniDeselect.Visible")));
			this.mniDeselect.Click += new System.EventHandler(this.mniDeselect_Click);
			// 
			// mniEnableLiveProtect
			// 
			this.mniEnableLiveProtect.Enabled = ((bool)(resources.GetObject("mniEnableLiveProtect.Enabled")));
			this.mniEnableLiveProtect.Index = 3;
			this.mniEnableLiveProtect.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mniEnableLiveProtect.Shortcut")));
			this.mniEnableLiveProtect.ShowShortcut = ((bool)(resources.GetObject("mniEnableLiveProtect.ShowShortcut")));
			this.mniEnableLiveProtect.Text = resources.GetString("mniEnableLiveProtect.Text");
			this.mniEnableLiveProtect.Visible = ((bool)(resources.GetObject("mniEnableLiveProtect.Visible")));
			this.mniEnableLiveProtect.Click += new System.EventHandler(this.mniEnableLiveProtect_Click);
			// 
			// mniDisableLiveProtect
			// 
			this.mniDisableLiveProtect.Enabled = ((bool)(resources.GetObject("mniDisableLiveProtect.Enabled")));
			this.mniDisableLiveProtect.Index = 4;
			this.mniDisableLiveProtect.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mniDisableLiveProtect.Shortcut")));
			this.mniDisableLiveProtect.ShowShortcut = ((bool)(resources.GetObject("mniDisableLiveProtect.ShowShortcut")));
			this.mniDisableLiveProtect.Text = resources.GetString("mniDisableLiveProtect.Text");
			this.mniDisableLiveProtect.Visible = ((bool)(resources.GetObject("mniDisableLiveProtect.Visible")));
			this.mniDisableLiveProtect.Click += new System.EventHandler(this.mniDisableLiveProtect_Click);
			// 
			// mniDelete
			// 
			this.mniDelete.Enabled = ((bool)(resources.GetObject("mniDelete.Enabled")));
			this.mniDelete.Index = 5;
			this.mniDelete.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mniDelete.Shortcut")));
			this.mniDelete.ShowShortcut = ((bool)(resources.GetObject("mniDelete.ShowShortcut")));
			this.mniDelete.Text = resources.GetString("mniDelete.Text");
			this.mniDelete.Visible = ((bool)(resources.GetObject("mniDelete.Visible")));
			this.mniDelete.Click += new System.EventHandler(this.mniDelete_Click);
			// 
			// DirsAndFilesProtect
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.pnlFiles);
			this.Controls.Add(this.fcSplitter);
			this.Controls.Add(this.pnlFolders);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "DirsAndFilesProtect";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.pnlFolders.ResumeLayout(false);
			this.pnlFiles.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Implementation of interface
		/// <summary>
		/// Call this only after DataProvider and ImagesProvider are set, because the columns and
		/// image lists are read from them here.
		/// </summary>
		public void LoadStartNodes()
		{ 
			// Clear also removes the columns, so LoadColumns has to follow it.
			ltvFiles.Clear();
			LoadColumns();
			ltvFiles.LargeImageList = ImagesProvider.ListViewLargeImages;
			ltvFiles.SmallImageList = ImagesProvider.ListViewSmallImages;
			trvFolders.LoadStartNodes();                
			// Start warming the cache only after the tree has its start nodes to walk.
			AsyncCacheData();
		}


		/// <summary>
		/// ItemCheck fires before Checked changes, so e.NewValue is the state being applied. The
		/// row's tag is the key sent to the protect manager.
		/// </summary>
		private void ltvFiles_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			string tag = ltvFiles.Items[e.Index].Tag.ToString();
			if (e.NewValue == CheckState.Checked)
			{
				trvFolders.protectManager.AddProtectFile(tag);
			}
			else
			{
				// A file under live protection cannot be unticked. The user is told, and the new
				// value is forced back to Checked so the box stays ticked.
				if (trvFolders._liveProtectManager.ProtectedFilesNotSorted.Contains(tag))
				{
					OnThrowMessageBox();
					e.NewValue = CheckState.Checked;
				}
				else
					trvFolders.protectManager.RemoveProtectFile(tag);
			}
		}

		/// <summary>
		/// Each assignment raises ItemCheck, so every row goes through ltvFiles_ItemCheck and the
		/// manager. A live protected row refuses to be unticked.
		/// </summary>
		private void CheckAll(bool check)
		{
			foreach (ListViewItem item in ltvFiles.Items)
				item.Checked = check;
		}

		private void mniLarge_Click(object sender, System.EventArgs e)
		{
			ltvFiles.View = System.Windows.Forms.View.LargeIcon;
		}

		private void mniDetails_Click(object sender, System.EventArgs e)
		{
			ltvFiles.View = System.Windows.Forms.View.Details;        
		}

		private void mniSmal_Click(object sender, System.EventArgs e)
		{
			ltvFiles.View = System.Windows.Forms.View.SmallIcon;                  
		}

		private void mniList_Click(object sender, System.EventArgs e)
		{
			ltvFiles.View = System.Windows.Forms.View.List;              
		}

		/// <summary>
		/// All four entries are cleared first, so only the current view is ticked. A view that is
		/// not in the switch leaves all four unticked.
		/// </summary>
		private void mniView_Popup(object sender, System.EventArgs e)
		{
			mniLarge.Checked = false;
			mniDetails.Checked = false;
			mniSmal.Checked = false;
			mniList.Checked = false;

			switch (ltvFiles.View)
			{
				case System.Windows.Forms.View.LargeIcon:
					mniLarge.Checked = true;
					break;
				case System.Windows.Forms.View.Details:
					mniDetails.Checked = true;
					break;
				case System.Windows.Forms.View.SmallIcon:
					mniSmal.Checked = true;
					break;
				case System.Windows.Forms.View.List:
					mniList.Checked = true;
					break;
			}
		}

		private void mniSelect_Click(object sender, System.EventArgs e)
		{
			// With no folder selected there is nothing to tick.
			if (trvFolders.SelectedNode == null)
				return;
			CheckAll(true);                
		}

		private void mniDeselect_Click(object sender, System.EventArgs e)
		{
			if (trvFolders.SelectedNode == null)
				return;
			CheckAll(false);
		}

		/// <summary>
		/// Subitem values are appended, not replaced. A fresh item has one subitem, which Text
		/// overwrites. For example, ["a.txt","12 KB","v2"] gives Text "a.txt" plus two appended
		/// subitems. Callers that reuse a row strip it to one subitem first.
		/// </summary>
		private void SetDataToItem(ListViewItem listItem, ListViewItemData subItems)
		{
			listItem.Text = subItems.SubItems[0];
			for (int i = 1; i < subItems.SubItems.Length; i++)
				listItem.SubItems.Add(subItems.SubItems[i]);

			// The image index is looked up by the item's tag, so the icon follows the provider,
			// not the displayed name.
			int index = ImagesProvider.GetIndexInListView(subItems.Tag);

			listItem.ImageIndex = index;
			string tag = subItems.Tag.ToString();
			// The check box reflects the protect manager, not the previous state of the row.
			listItem.Checked = trvFolders.protectManager.IsProtectFile(tag);
			// Live protection is shown only by colour, and only while the feature is enabled.
			if (_enableLiveProtect)//check files in ltvFiles
			{
				bool isLiveProtect= trvFolders._liveProtectManager.IsProtectFile(tag);
				SetLiveProtectState(listItem, isLiveProtect);
			}
			// Tag is set last. Handlers read Tag.ToString() from every item, so each row must keep
			// a non-null tag.
			listItem.Tag = subItems.Tag;
		}

		/// <summary>
		/// Each provider item becomes one ListViewItem, filled through SetDataToItem, so its check
		/// state comes from the protect manager at build time.
		/// </summary>
		private ListViewItem [] GetFolderItemList(string folder)
		{
			ArrayList items = DataProvider.GetItemsForNode(folder);

			ArrayList listItems = new ArrayList();
			for (int i = 0; i < items.Count; i++)
			{
				// A failing item is logged with its folder, and it is left out of the returned list.
				try
				{
					object item = items[i];
					ListViewItemData subItems = DataProvider.GetSubItemsForItem(item);
					ListViewItem listItem = new ListViewItem();
					listItems.Add(listItem);
					SetDataToItem(listItem, subItems);
				}
				catch(Exception e)
				{
					SysLog.LogError(e, folder);
				}
			}

			return (ListViewItem[])listItems.ToArray(typeof(ListViewItem));
		}

		/// <summary>
		/// The list is cleared and rebuilt on every selection, and a wait cursor is shown while it
		/// fills. The node tag goes through ConvertSpecial before it is used as a folder path.
		/// </summary>
		private void trvFolders_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			ltvFiles.Items.Clear();
			ltvFiles.BeginUpdate();

			string filePath = e.Node.Tag.ToString();
			filePath = RecursiveFSTreeView.ConvertSpecial(filePath);

			// A node whose converted path is null or empty shows an empty list, but the selection
			// event is still raised.
			if (filePath != null && filePath != String.Empty)
			{
				ListViewItem [] items = GetFolderItemList(filePath);
				ltvFiles.Items.AddRange(items);
			}

			ltvFiles.EndUpdate();
			Cursor = Cursors.Default;

			OnTreeAfterSelect(e);
	
		}

		private void ltvFiles_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			OnSelectedIndexChanged(e);
		}

		private void protectManager_ChangeState(object sender, ProtectManager.ProtectEventArgs e)
		{
			// Unhook the check handler while syncing, so that setting Checked here does not call
			// Add/RemoveProtectFile back on the manager that raised this event.
			ltvFiles.ItemCheck-=new ItemCheckEventHandler(ltvFiles_ItemCheck);
			foreach (ListViewItem item in ltvFiles.Items)
			{
				string tag = item.Tag.ToString();
				bool result = trvFolders.protectManager.IsProtectFile(tag);

				// Assign only when the box and the manager disagree; this skips redundant
				// ItemCheck work on items that already match.
				if (item.Checked ^ result)
					item.Checked = result;
			}
			// Re-attach only after every item matches the manager, so user clicks are tracked
			// again.
			ltvFiles.ItemCheck+=new ItemCheckEventHandler(ltvFiles_ItemCheck);
		}

		/// <summary>
		/// When the feature is off, the event is ignored and the rows keep whatever colour they
		/// had.
		/// </summary>
		private void _liveProtectManager_ChangeState(object sender, ProtectManager.ProtectEventArgs e)
		{
			if (_enableLiveProtect)
			{
				foreach (ListViewItem item in ltvFiles.Items)
				{
					string tag = item.Tag.ToString();
					bool result = trvFolders._liveProtectManager.IsProtectFile(tag);
					SetLiveProtectState(item, result);
				}
			}
		}

		private void ltvFiles_SubItemClicked(object sender, SubItemEventArgs e)
		{
			// The editor opens only on the version column and only when the item has at least two
			// versions to choose from.
			if (versionProvider == null || e.SubItem != versionProvider.GetVersionColumn())
				return;

			ArrayList versions = versionProvider.GetVersionsForItem(e.Item.Tag);
			if (versions.Count < 2)
				return;

			// editingItem must be set before SelectedItem is assigned below. That assignment can
			// raise ddlVersion_SelectedIndexChanged, which reads editingItem.
			editingItem = e.Item;
			ddlVersion.Items.Clear();
			foreach (object o in versions)
				ddlVersion.Items.Add(o);
			ddlVersion.SelectedItem = versionProvider.GetCurrentVersion(e.Item.Tag);
			// Editing only starts here, so the end-of-editing handler can rely on versionProvider
			// being non-null.
			ltvFiles.StartEditing(ddlVersion, e.Item, e.SubItem);
		}

		/// <summary>
		/// Custom drawing is used only for editable version cells. It draws them as a text field
		/// with a combo button, so the user can see that the cell opens a drop-down.
		/// </summary>
		private void ltvFiles_CustomDraw(object sender, CustomDrawEventArgs e)
		{
			// Cancelling hands drawing back to the list for every cell that is not an editable
			// version cell.
			if (versionProvider == null || e.SubItem != versionProvider.GetVersionColumn())
			{
				e.Cancel = true;
				return;
			}

			ArrayList versions = versionProvider.GetVersionsForItem(e.Item.Tag);
			if (versions.Count < 2)
			{
				e.Cancel = true;
				return;
			}

			// The text is the cell's current subitem value, which the version rebuild handlers
			// keep up to date.
			string text = e.Item.SubItems[e.SubItem].Text;
			Graphics g = e.Graphics;
			Rectangle r = e.Rect;
			// The clip is inset by one pixel on the left and bottom, so the grid lines stay
			// visible.
			Rectangle rBg = new Rectangle(r.X + 1, e.Rect.Y, e.Rect.Width - 1,e.Rect.Height - 1);

			g.SetClip(rBg);
			if (e.Item.Selected)
			{
				// A selected row uses the system highlight colours for both the background and the
				// text, to match how the list draws the rest of the row.
				g.FillRectangle(SystemBrushes.Highlight, e.Rect);
			}
			else
			{
				using(Brush brBg = new SolidBrush(ltvFiles.BackColor))
				{
					g.FillRectangle(brBg, e.Rect);
				}
			}

			StringFormat sf = new StringFormat();
			sf.FormatFlags = StringFormatFlags.NoWrap;
			sf.Trimming = StringTrimming.EllipsisCharacter;
			// A 16x16 combo button is drawn flush with the cell's right edge.
			ControlPaint.DrawComboButton(g, e.Rect.Right - 16, e.Rect.Top, 16, 16, ButtonState.Normal);
			// The text area is inset 4 px on each side and leaves room for the 16 px button. For
			// example, a cell 100 wide at x=10 gives text at x=14, 76 wide.
			Rectangle rt = new Rectangle(e.Rect.X + 4, e.Rect.Y, e.Rect.Width - 16 - 8, e.Rect.Height);
			if (e.Item.Selected)
			{
				g.DrawString(text, ltvFiles.Font, SystemBrushes.HighlightText, rt, sf);
			}
			else
			{
				using(Brush b = new SolidBrush(ltvFiles.ForeColor))
				{
					g.DrawString(text, ltvFiles.Font, b, rt, sf);
				}
			}
		}

		/// <summary>
		/// This commits the drop-down's choice to the version provider and rebuilds the row from
		/// the provider's data for that version.
		/// </summary>
		private void ltvFiles_SubItemEndEditing(object sender, SubItemEndEditingEventArgs e)
		{
			versionProvider.SetCurrentVersion(e.Item.Tag, ddlVersion.SelectedItem);

			ListViewItemData subItems = DataProvider.GetSubItemsForItem(e.Item.Tag);
			ltvFiles.BeginUpdate();
			// Strip subitems from the front until one is left. SetDataToItem overwrites that one
			// through Text and appends the rest, so 4 old columns become 1 and then the provider's
			// fresh set.
			while (e.Item.SubItems.Count != 1)
				e.Item.SubItems.RemoveAt(0);

			SetDataToItem(e.Item, subItems);
			ltvFiles.EndUpdate();

			editingItem = null;
		}

		/// <summary>
		/// This runs whenever the drop-down selection changes, including the programmatic selection
		/// made when editing starts.
		/// </summary>
		private void ddlVersion_SelectedIndexChanged(object sender, EventArgs e)
		{
			versionProvider.SetCurrentVersion(editingItem.Tag, ddlVersion.SelectedItem);

			ListViewItemData subItems = DataProvider.GetSubItemsForItem(editingItem.Tag);
			ltvFiles.BeginUpdate();
			// The same rebuild as at end of editing, so the row shows the chosen version's data
			// while the drop-down is still open.
			while (editingItem.SubItems.Count != 1)
				editingItem.SubItems.RemoveAt(0);

			SetDataToItem(editingItem, subItems);
			ltvFiles.EndUpdate();
		}

		#region Caching
		/// <summary>
		/// Which nodes the cache walk visits depends on what is expanded, so any expand or collapse
		/// restarts the fill.
		/// </summary>
		private void trvFolders_AfterCollapse(object sender, TreeViewEventArgs e)
		{
			AsyncCacheData();
		}

		private void trvFolders_AfterExpand(object sender, TreeViewEventArgs e)
		{
			AsyncCacheData();
		}

		/// <summary>
		/// Each column's width is asked from the provider by its name, so the column order follows
		/// GetColumnNames.
		/// </summary>
		private void LoadColumns()
		{
			ltvFiles.BeginUpdate();
			ltvFiles.Columns.Clear();
			foreach (string name in DataProvider.GetColumnNames())
			{
				ColumnHeader col = new ColumnHeader();
				col.Text = name;
				col.Width = DataProvider.GetColumnWidth(name);
				ltvFiles.Columns.Add(col);
			}
			ltvFiles.EndUpdate();
		}

		private void AsyncCacheData()
		{
			// With caching off, no worker thread is ever created.
			if (!DataProvider.UseChache)
				return;

			// Only one cache fill may run. Wait here until the previous worker has ended before
			// starting a new one.
			if (thread != null)
				while (thread.IsAlive)
				{
					// A worker blocked in a wait is aborted. Otherwise, clearing runFill makes
					// AsyncFillNodes return at its next check.
					if (thread.ThreadState == ThreadState.WaitSleepJoin)
						thread.Abort();
					runFill = false;
					// The worker's body runs on this UI thread through Invoke. Pumping messages
					// here lets that pending call run to its end, so IsAlive can turn false.
					Application.DoEvents();
					Thread.Sleep(300);
				}

			// A new thread is made for each fill. runFill is set before Start, so the worker's
			// first check passes.
			thread = new Thread(new ThreadStart(AsyncFillNodes));
			thread.Name = "Async Fill Tree View";
			runFill = true;
			thread.Start();
		}

		/// <summary>
		/// Its signature matches AsyncFillNodes(TreeNodeCollection), so Invoke resolves to that
		/// overload with the root nodes as its argument.
		/// </summary>
		private delegate void UiSafeMethodDelegate( TreeNodeCollection nodes );

		/// <summary>
		/// This is the worker's entry point. When called off the UI thread, it only forwards to the
		/// UI thread and returns.
		/// </summary>
		private void AsyncFillNodes()
		{
			if (trvFolders.InvokeRequired )
			{
				// The tree walk reads TreeNode collections, so the whole fill is marshalled onto
				// the UI thread. The worker thread only waits for it.
				trvFolders.Invoke( new UiSafeMethodDelegate(AsyncFillNodes), new object[] {trvFolders.Nodes} );
				return;
			}
			AsyncFillNodes(trvFolders.Nodes);
		}

		/// <summary>
		/// A depth-first walk that stops as soon as runFill is cleared. An empty collection ends
		/// that branch.
		/// </summary>
		private void AsyncFillNodes(TreeNodeCollection nodes)
		{
			if (nodes.Count == 0)
				return;

			if (!runFill)
				return;

			foreach (TreeNode node in nodes)
			{
				if (!runFill)
					return;

				// A single child tagged "+" marks a folder not yet expanded. Its child folders and
				// their children are requested from the provider only to warm its cache, and the
				// results are discarded.
				if (node.Nodes.Count == 1 && node.Nodes[0].Tag.ToString() == "+")
				{
					// node.Tag is passed unconverted, while each child tag goes through
					// ConvertSpecial before the second lookup. This warms two levels below a
					// collapsed node.
					System.Collections.Specialized.StringCollection child=DataProvider.GetChildsForNode(node.Tag);
					foreach (string itemTag in child)
					{
						string tag=itemTag;
						tag = RecursiveFSTreeView.ConvertSpecial(itemTag);
						System.Collections.Specialized.StringCollection nodeData = DataProvider.GetChildsForNode(tag);
						// Pump messages between provider calls so the UI stays responsive during
						// the fill and a new AsyncCacheData can clear runFill.
						Application.DoEvents();
					}
				}
				else
				{
					if (!runFill)
						return;

					Application.DoEvents();
					// Only recurse into root nodes and into nodes whose parent is expanded, so
					// collapsed branches are never walked.
					if (node.Parent == null || node.Parent.IsExpanded)
						AsyncFillNodes(node.Nodes);
				}
			}
		}

		#endregion

		/// <summary>
		/// Setting this property sets the tree's provider. The list, the columns and the cache walk
		/// all read from it.
		/// </summary>
		public ITreeDataProvider DataProvider
		{ 
			get { return trvFolders.DataProvider; }
			set { trvFolders.DataProvider = value;  }
		}

		/// <summary>
		/// Sets each flag to true if at least one matching item is protected, or not protected, by
		/// the given manager. selectedOnly limits the scan to selected rows.
		/// </summary>
		private void ProtectCount(out bool existProtect, out bool existNotProtect, ProtectManager protectManager, bool selectedOnly)
		{
			existProtect = false;
			existNotProtect = false;
			foreach (ListViewItem item in ltvFiles.Items)
			{
				if (!selectedOnly || item.Selected)
				{
					string tag = item.Tag.ToString();
					bool isProtect = protectManager.IsProtectFile(tag);
					if (isProtect)
						existProtect = true;
					else
						existNotProtect = true;

					// Both flags are final once set, so the scan stops early.
					if (existProtect && existNotProtect)
						break;
				}
			}
		}

		/// <summary>
		/// For example, with three rows of which two are protected, both flags are true, so Select
		/// and Deselect are both enabled.
		/// </summary>
		private void mncListView_Popup(object sender, System.EventArgs e)
		{
			bool existProtect, existNotProtect;
			// Select and Deselect act on all rows, so their state counts every item.
			ProtectCount(out existProtect, out existNotProtect, trvFolders.protectManager, false);
			mniDeselect.Enabled = existProtect;
			mniSelect.Enabled = existNotProtect;

			// The live protect entries are hidden entirely while the feature is off.
			mniDisableLiveProtect.Visible = _enableLiveProtect;
			mniEnableLiveProtect.Visible = _enableLiveProtect;
			if (_enableLiveProtect)
			{
				bool existProtectLive, existNotProtectLive;
				// Live protect commands act on the selection only, so only selected rows are
				// counted.
				ProtectCount(out existProtectLive, out existNotProtectLive, trvFolders._liveProtectManager, true);
				mniDisableLiveProtect.Enabled = existProtectLive;
				mniEnableLiveProtect.Enabled = existNotProtectLive;
			}

			// Delete is enabled only while at least one row is selected.
			mniDelete.Enabled = ltvFiles.SelectedItems.Count > 0;
		}

	/// <summary>
	/// The rows are only recoloured when the live manager raises ChangeState, which reaches
	/// _liveProtectManager_ChangeState.
	/// </summary>
	private void mniEnableLiveProtect_Click(object sender, System.EventArgs e)
	{
		foreach (ListViewItem item in ltvFiles.SelectedItems)
		{
			string tag = item.Tag.ToString();
			trvFolders._liveProtectManager.AddProtectFile(tag);
		}
	}

	/// <summary>
	/// This is the same as enabling, but it removes each selected tag from the live manager.
	/// </summary>
	private void mniDisableLiveProtect_Click(object sender, System.EventArgs e)
	{
		foreach (ListViewItem item in ltvFiles.SelectedItems)
		{
			string tag = item.Tag.ToString();
			trvFolders._liveProtectManager.RemoveProtectFile(tag);
		}
	}

		/// <summary>
		/// While this is null, the version column is neither drawn specially nor editable.
		/// </summary>
		private IVersionProvider versionProvider;

		public IVersionProvider VersionProvider
		{
			get { return versionProvider; }
			set { versionProvider = value; }
		}

		public ITreeImagesProvider ImagesProvider
		{
			get { return trvFolders.ImagesProvider; }
			set { trvFolders.ImagesProvider = value; }
		}

		/// <summary>
		/// Read-only; it returns the tree's manager, so there is one protect state for the tree and
		/// the list.
		/// </summary>
		public ProtectManager ProtectManager
		{
			get { return trvFolders.protectManager; }
		}

		public ProtectManager LiveProtectManager
		{
			get { return trvFolders._liveProtectManager; }
		}

		/// <summary>
		/// This exposes the inner list, so callers can read the selection or add handlers directly.
		/// </summary>
		public ListView ListViewControl
		{
			get { return ltvFiles; }
		}

		public StateTreeView TreeViewControl
		{
			get { return trvFolders; }
		}

		/// <summary>
		/// Only the flag is stored. Changing it does not recolour rows that are already shown.
		/// </summary>
		public bool EnableLiveProtect
		{
			get {return  _enableLiveProtect; }
			set { _enableLiveProtect = value; }
		}

		public bool EnableDeleteFromServer
		{
			// The menu item's visibility is the only storage for this setting.
			get { return mniDelete.Visible; }
			set { mniDelete.Visible = value; }
		}

		private void SetLiveProtectState(ListViewItem item, bool isProtect)
		{
			// Green marks live protected files. All others are reset to black, so a file leaving
			// protection loses the colour.
			if (isProtect)
				item.ForeColor = Color.Green;
			else
				item.ForeColor = Color.Black;
		}

		/// <summary>
		/// The tree's request is forwarded, so one message box method serves both the tree and the
		/// list.
		/// </summary>
		private void trvFolders_ThrowMessageBox(object sender, EventArgs e)
		{
            OnThrowMessageBox();
		}

        /// <summary>
        /// Also called when a live protected row is unticked. Derived controls can override it to
        /// change how the message is shown.
        /// </summary>
        protected virtual void OnThrowMessageBox()
        {
            SOSMessageBox.Show(this, Properties.Resources.MB_ProtectManager_FilesLiveProtected, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void mniDelete_Click(object sender, System.EventArgs e)
        {
            if (ltvFiles.SelectedItems.Count > 0)
            {
                ArrayList tags = new ArrayList();
                foreach (ListViewItem item in ltvFiles.SelectedItems)
                {
                    // The tags are collected as objects, not converted to strings, so subscribers
                    // receive the provider's original tag values.
                    tags.Add(item.Tag);
                }
                // The control only raises the request with the selected tags. The deletion itself
                // is done by the Command subscriber.
                OnCommand("Delete", tags);
            }
        }
        #endregion
    }
}
