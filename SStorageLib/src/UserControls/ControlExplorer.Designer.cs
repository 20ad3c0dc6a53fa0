using DorbeVex.UI.Controls;

namespace SStorageLib.UserControls
{
	partial class ControlExplorer
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ctxMenu = new System.Windows.Forms.ContextMenuStrip( this.components );
			this.ctxMenu_recover = new System.Windows.Forms.ToolStripMenuItem();
			this.ctxMenu_delete = new System.Windows.Forms.ToolStripMenuItem();
			this.splitter = new System.Windows.Forms.Splitter();
			this.listViewExplorer = new DorbeVex.UI.Controls.ListView();
			this.chName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.chSize = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.chDate = ((DorbeVex.UI.Controls.ColumnHeader)(new DorbeVex.UI.Controls.ColumnHeader()));
			this.chType = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.treeViewExplorer = new DorbeVex.UI.Controls.TreeView();
			this.comboVersions = new System.Windows.Forms.ComboBox();
			this.ctxMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// ctxMenu
			// 
			this.ctxMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxMenu_recover,
            this.ctxMenu_delete});
			this.ctxMenu.Name = "ctxMenu";
			this.ctxMenu.Size = new System.Drawing.Size(117, 48);
			this.ctxMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ctxMenu_Opening);
			// 
			// ctxMenu_recover
			// 
			this.ctxMenu_recover.Name = "ctxMenu_recover";
			this.ctxMenu_recover.Size = new System.Drawing.Size(116, 22);
			this.ctxMenu_recover.Text = "&Recover";
			this.ctxMenu_recover.Click += new System.EventHandler(this.ctxMenu_recover_Click);
			// 
			// ctxMenu_delete
			// 
			this.ctxMenu_delete.Name = "ctxMenu_delete";
			this.ctxMenu_delete.Size = new System.Drawing.Size(116, 22);
			this.ctxMenu_delete.Text = "&Delete";
			this.ctxMenu_delete.Click += new System.EventHandler(this.ctxMenu_delete_Click);
			// 
			// splitter
			// 
			this.splitter.Location = new System.Drawing.Point(201, 0);
			this.splitter.Name = "splitter";
			this.splitter.Size = new System.Drawing.Size(3, 407);
			this.splitter.TabIndex = 12;
			this.splitter.TabStop = false;
			// 
			// listViewExplorer
			// 
			this.listViewExplorer.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
			this.listViewExplorer.AllowColumnReorder = true;
			this.listViewExplorer.AllowDrop = true;
			this.listViewExplorer.BackColor = System.Drawing.SystemColors.Window;
			this.listViewExplorer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chSize,
            this.chDate,
            this.chType});
			this.listViewExplorer.ContextMenuStrip = this.ctxMenu;
			this.listViewExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewExplorer.FullRowSelect = true;
			this.listViewExplorer.Location = new System.Drawing.Point(204, 0);
			this.listViewExplorer.Name = "listViewExplorer";
			this.listViewExplorer.OwnerDraw = true;
			this.listViewExplorer.Size = new System.Drawing.Size(682, 407);
			this.listViewExplorer.TabIndex = 10;
			this.listViewExplorer.UseCompatibleStateImageBehavior = false;
			this.listViewExplorer.View = System.Windows.Forms.View.Details;
			this.listViewExplorer.VirtualMode = true;
			this.listViewExplorer.SubItemClicked += new System.EventHandler<DorbeVex.UI.Controls.SubItemEventArgs>(this.listViewExplorer_SubItemClicked);
			this.listViewExplorer.SortDirectionChange += new System.EventHandler<DorbeVex.UI.Controls.SortDirectionChangeEventArgs>(this.ListViewExplorerSortDirectionChange);
			this.listViewExplorer.DoubleClick += new System.EventHandler(this.Handler_listViewExplorer_DoubleClickOrEnter);
			this.listViewExplorer.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listViewExplorer_RetrieveVirtualItem);
			this.listViewExplorer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Handler_listViewExplorer_MouseDown);
			this.listViewExplorer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Handler_listViewExplorer_KeyDown);
			// 
			// chName
			// 
			this.chName.Tag = "Name";
			this.chName.Text = "Name";
			this.chName.Width = 189;
			// 
			// chSize
			// 
			this.chSize.Tag = "Size";
			this.chSize.Text = "Size";
			this.chSize.Width = 97;
			// 
			// chDate
			// 
			this.chDate.DrawTriangle = true;
			this.chDate.Tag = "Version";
			this.chDate.Text = "Date Modified";
			this.chDate.Width = 165;
			// 
			// chType
			// 
			this.chType.Tag = "Type";
			this.chType.Text = "Type";
			this.chType.Width = 173;
			// 
			// treeViewExplorer
			// 
			this.treeViewExplorer.AllowDrop = true;
			this.treeViewExplorer.BackColor = System.Drawing.Color.White;
			this.treeViewExplorer.ContextMenuStrip = this.ctxMenu;
			this.treeViewExplorer.Dock = System.Windows.Forms.DockStyle.Left;
			this.treeViewExplorer.HideSelection = false;
			this.treeViewExplorer.Indent = 19;
			this.treeViewExplorer.ItemHeight = 16;
			this.treeViewExplorer.Location = new System.Drawing.Point(0, 0);
			this.treeViewExplorer.Name = "treeViewExplorer";
			this.treeViewExplorer.Size = new System.Drawing.Size(201, 407);
			this.treeViewExplorer.TabIndex = 11;
			this.treeViewExplorer.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.Handler_treeViewExplorer_BeforeExpand);
			this.treeViewExplorer.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.Handler_treeViewExplorer_AfterSelect);
			this.treeViewExplorer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Handler_treeViewExplorer_MouseDown);
			this.treeViewExplorer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeViewExplorer_KeyDown);
			// 
			// comboVersions
			// 
			this.comboVersions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboVersions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboVersions.FormattingEnabled = true;
			this.comboVersions.IntegralHeight = false;
			this.comboVersions.Location = new System.Drawing.Point(419, 267);
			this.comboVersions.Name = "comboVersions";
			this.comboVersions.Size = new System.Drawing.Size(124, 21);
			this.comboVersions.TabIndex = 13;
			this.comboVersions.Visible = false;
			// 
			// ControlExplorer
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.listViewExplorer);
			this.Controls.Add(this.comboVersions);
			this.Controls.Add(this.splitter);
			this.Controls.Add(this.treeViewExplorer);
			this.Name = "ControlExplorer";
			this.Size = new System.Drawing.Size(886, 407);
			this.ctxMenu.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private DorbeVex.UI.Controls.ListView listViewExplorer;
		private System.Windows.Forms.ColumnHeader chName;
		private System.Windows.Forms.ColumnHeader chSize;
		private System.Windows.Forms.ColumnHeader chType;

		private DorbeVex.UI.Controls.TreeView treeViewExplorer;
		private System.Windows.Forms.Splitter splitter;
		private System.Windows.Forms.ContextMenuStrip ctxMenu;
		private System.Windows.Forms.ToolStripMenuItem ctxMenu_recover;
		private System.Windows.Forms.ToolStripMenuItem ctxMenu_delete;
		private DorbeVex.UI.Controls.ColumnHeader chDate;
		private System.Windows.Forms.ComboBox comboVersions;

	}
}
