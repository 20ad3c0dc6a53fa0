namespace SStorageLib.UserControls
{
    using System;
    using System.Windows.Forms;
    using TormeLinBackup.UI;
    using TormeLinBackup.UI.Controls;

    partial class ControlSearch
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlSearch));
            this.listViewSearchResults = new TormeLinBackup.UI.Controls.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colDate = new TormeLinBackup.UI.Controls.ColumnHeader();
            this.colSize = new System.Windows.Forms.ColumnHeader();
            this.colMachine = new System.Windows.Forms.ColumnHeader();
            this.colLocation = new System.Windows.Forms.ColumnHeader();
            this.colType = new System.Windows.Forms.ColumnHeader();
            this.ctxMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctxMenu_recover = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMenu_delete = new System.Windows.Forms.ToolStripMenuItem();
            this.panelSearchParams = new System.Windows.Forms.Panel();
            this.pnlSearchContainer = new System.Windows.Forms.Panel();
            this.panelExpandosContainer = new System.Windows.Forms.Panel();
            this.expandoType = new TormeLinBackup.UI.Expando();
            this.rbDontRememberType = new System.Windows.Forms.RadioButton();
            this.cmbFileType = new TormeLinBackup.UI.SilentComboBox();
            this.rbSpecifyType = new System.Windows.Forms.RadioButton();
            this.pnlExpandoSpace2 = new System.Windows.Forms.Panel();
            this.expandoWhat = new TormeLinBackup.UI.Expando();
            this.nudSize = new System.Windows.Forms.NumericUpDown();
            this.rbSizeSpecify = new System.Windows.Forms.RadioButton();
            this.rbSizeLarge = new System.Windows.Forms.RadioButton();
            this.rbSizeMedium = new System.Windows.Forms.RadioButton();
            this.rbSizeSmall = new System.Windows.Forms.RadioButton();
            this.rbDontRememberSize = new System.Windows.Forms.RadioButton();
            this.cmbCriterion = new TormeLinBackup.UI.SilentComboBox();
            this.pnlExpandoSpace1 = new System.Windows.Forms.Panel();
            this.expandoWhen = new TormeLinBackup.UI.Expando();
            this.rbDontRememberWhen = new System.Windows.Forms.RadioButton();
            this.rbLastWeek = new System.Windows.Forms.RadioButton();
            this.rbPastMonth = new System.Windows.Forms.RadioButton();
            this.rbLastYear = new System.Windows.Forms.RadioButton();
            this.rbSpecifyDates = new System.Windows.Forms.RadioButton();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.lbFrom = new System.Windows.Forms.Label();
            this.lbTo = new System.Windows.Forms.Label();
            this.txtFileNamePart = new TormeLinBackup.UI.SilentTextBox();
            this.lbFilenamePart = new System.Windows.Forms.Label();
            this.lbTitle = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.splitterSearch = new System.Windows.Forms.Splitter();
            this.comboVersions = new ComboBox();
            this.ctxMenu.SuspendLayout();
            this.panelSearchParams.SuspendLayout();
            this.pnlSearchContainer.SuspendLayout();
            this.panelExpandosContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoType)).BeginInit();
            this.expandoType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoWhat)).BeginInit();
            this.expandoWhat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.expandoWhen)).BeginInit();
            this.expandoWhen.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewSearchResults
            // 
            this.listViewSearchResults.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.listViewSearchResults.AllowDrop = true;
            this.listViewSearchResults.BackColor = System.Drawing.SystemColors.Window;
            this.listViewSearchResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colDate,
            this.colSize,
            this.colMachine,
            this.colLocation,
            this.colType});
            this.listViewSearchResults.ContextMenuStrip = this.ctxMenu;
            this.listViewSearchResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewSearchResults.FullRowSelect = true;
            this.listViewSearchResults.HideSelection = false;
            this.listViewSearchResults.Location = new System.Drawing.Point(234, 0);
            this.listViewSearchResults.Name = "listViewSearchResults";
            this.listViewSearchResults.OwnerDraw = true;
            this.listViewSearchResults.Size = new System.Drawing.Size(648, 388);
            this.listViewSearchResults.TabIndex = 11;
            this.listViewSearchResults.UseCompatibleStateImageBehavior = false;
            this.listViewSearchResults.View = System.Windows.Forms.View.Details;
            this.listViewSearchResults.VirtualMode = true;
            this.listViewSearchResults.SubItemClicked += new System.EventHandler<TormeLinBackup.UI.Controls.SubItemEventArgs>(this.listViewSearchResults_SubItemClicked);
            this.listViewSearchResults.SortDirectionChange += new System.EventHandler<TormeLinBackup.UI.Controls.SortDirectionChangeEventArgs>(this.listViewSearchResults_SortDirectionChange);
            this.listViewSearchResults.DoubleClick += new System.EventHandler(this.listViewSearchResults_DoubleClick);
            this.listViewSearchResults.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listViewSearchResults_RetrieveVirtualItem);
            this.listViewSearchResults.KeyDown += new KeyEventHandler(this.listViewSearchResults_KeyDown);
            // 
            // colName
            // 
            this.colName.Tag = "Name";
            this.colName.Text = "Name";
            this.colName.Width = 200;
            // 
            // colDate
            // 
            this.colDate.DrawTriangle = true;
            this.colDate.Tag = "Version";
            this.colDate.Text = "Date Modified";
            this.colDate.Width = 143;
            // 
            // colSize
            // 
            this.colSize.Tag = "Size";
            this.colSize.Text = "Size";
            this.colSize.Width = 76;
            // 
            // colMachine
            // 
            this.colMachine.Tag = "System";
            this.colMachine.Text = "Computer";
            this.colMachine.Width = 93;
            // 
            // colLocation
            // 
            this.colLocation.Tag = "Location";
            this.colLocation.Text = "Location";
            this.colLocation.Width = 318;
            // 
            // colType
            // 
            this.colType.Tag = "Type";
            this.colType.Text = "Type";
            this.colType.Width = 142;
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
            // panelSearchParams
            // 
            this.panelSearchParams.AutoScroll = true;
            this.panelSearchParams.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(110)))), ((int)(((byte)(165)))));
            this.panelSearchParams.Controls.Add(this.pnlSearchContainer);
            this.panelSearchParams.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSearchParams.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelSearchParams.Location = new System.Drawing.Point(0, 0);
            this.panelSearchParams.Name = "panelSearchParams";
            this.panelSearchParams.Size = new System.Drawing.Size(231, 388);
            this.panelSearchParams.TabIndex = 12;
            // 
            // pnlSearchContainer
            // 
            this.pnlSearchContainer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlSearchContainer.BackColor = System.Drawing.Color.White;
            this.pnlSearchContainer.Controls.Add(this.panelExpandosContainer);
            this.pnlSearchContainer.Controls.Add(this.txtFileNamePart);
            this.pnlSearchContainer.Controls.Add(this.lbFilenamePart);
            this.pnlSearchContainer.Controls.Add(this.lbTitle);
            this.pnlSearchContainer.Controls.Add(this.btnSearch);
            this.pnlSearchContainer.Location = new System.Drawing.Point(4, 4);
            this.pnlSearchContainer.Name = "pnlSearchContainer";
            this.pnlSearchContainer.Size = new System.Drawing.Size(223, 213);
            this.pnlSearchContainer.TabIndex = 0;
            // 
            // panelExpandosContainer
            // 
            this.panelExpandosContainer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelExpandosContainer.AutoSize = true;
            this.panelExpandosContainer.BackColor = System.Drawing.Color.Transparent;
            this.panelExpandosContainer.Controls.Add(this.expandoType);
            this.panelExpandosContainer.Controls.Add(this.pnlExpandoSpace2);
            this.panelExpandosContainer.Controls.Add(this.expandoWhat);
            this.panelExpandosContainer.Controls.Add(this.pnlExpandoSpace1);
            this.panelExpandosContainer.Controls.Add(this.expandoWhen);
            this.panelExpandosContainer.Location = new System.Drawing.Point(5, 96);
            this.panelExpandosContainer.Name = "panelExpandosContainer";
            this.panelExpandosContainer.Size = new System.Drawing.Size(212, 87);
            this.panelExpandosContainer.TabIndex = 7;
            // 
            // expandoType
            // 
            this.expandoType.Collapsed = true;
            this.expandoType.CustomHeaderSettings.NormalArrowDown = ((System.Drawing.Image)(resources.GetObject("expandoType.CustomHeaderSettings.NormalArrowDown")));
            this.expandoType.CustomHeaderSettings.NormalArrowDownHot = ((System.Drawing.Image)(resources.GetObject("expandoType.CustomHeaderSettings.NormalArrowDownHot")));
            this.expandoType.CustomHeaderSettings.NormalArrowUp = ((System.Drawing.Image)(resources.GetObject("expandoType.CustomHeaderSettings.NormalArrowUp")));
            this.expandoType.CustomHeaderSettings.NormalArrowUpHot = ((System.Drawing.Image)(resources.GetObject("expandoType.CustomHeaderSettings.NormalArrowUpHot")));
            this.expandoType.CustomHeaderSettings.NormalGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.expandoType.CustomHeaderSettings.NormalGradientStartColor = System.Drawing.Color.White;
            this.expandoType.CustomHeaderSettings.NormalTitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            this.expandoType.CustomHeaderSettings.NormalTitleHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(142)))), ((int)(((byte)(255)))));
            this.expandoType.CustomHeaderSettings.TitleGradient = true;
            this.expandoType.CustomSettings.NormalBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(223)))), ((int)(((byte)(247)))));
            this.expandoType.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandoType.ExpandedHeight = 120;
            this.expandoType.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.expandoType.Items.AddRange(new System.Windows.Forms.Control[] {
            this.rbDontRememberType,
            this.cmbFileType,
            this.rbSpecifyType});
            this.expandoType.Location = new System.Drawing.Point(0, 58);
            this.expandoType.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.expandoType.Name = "expandoType";
            this.expandoType.Size = new System.Drawing.Size(212, 23);
            this.expandoType.TabIndex = 12;
            this.expandoType.Text = "What type is it?";
            this.expandoType.StateChanged += new ExpandoEventHandler(this.expando_StateChanged);
            // 
            // rbDontRememberType
            // 
            this.rbDontRememberType.AutoSize = true;
            this.rbDontRememberType.Checked = true;
            this.rbDontRememberType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.rbDontRememberType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbDontRememberType.Location = new System.Drawing.Point(17, 36);
            this.rbDontRememberType.Name = "rbDontRememberType";
            this.rbDontRememberType.Size = new System.Drawing.Size(113, 17);
            this.rbDontRememberType.TabIndex = 7;
            this.rbDontRememberType.TabStop = true;
            this.rbDontRememberType.Text = "Don\'t remember";
            this.rbDontRememberType.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // cmbFileType
            // 
            this.cmbFileType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmbFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileType.ItemHeight = 13;
            this.cmbFileType.Location = new System.Drawing.Point(17, 83);
            this.cmbFileType.MaxDropDownItems = 15;
            this.cmbFileType.Name = "cmbFileType";
            this.cmbFileType.Size = new System.Drawing.Size(183, 21);
            this.cmbFileType.TabIndex = 8;
            // 
            // rbSpecifyType
            // 
            this.rbSpecifyType.AutoSize = true;
			this.rbSpecifyType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbSpecifyType.Location = new System.Drawing.Point(17, 59);
            this.rbSpecifyType.Name = "rbSpecifyType";
            this.rbSpecifyType.Size = new System.Drawing.Size(85, 17);
            this.rbSpecifyType.TabIndex = 12;
            this.rbSpecifyType.Text = "Specify type";
            this.rbSpecifyType.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // pnlExpandoSpace2
            // 
            this.pnlExpandoSpace2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExpandoSpace2.Location = new System.Drawing.Point(0, 52);
            this.pnlExpandoSpace2.Name = "pnlExpandoSpace2";
            this.pnlExpandoSpace2.Size = new System.Drawing.Size(212, 6);
            this.pnlExpandoSpace2.TabIndex = 11;
            // 
            // expandoWhat
            // 
            this.expandoWhat.Collapsed = true;
            this.expandoWhat.CustomHeaderSettings.NormalArrowDown = ((System.Drawing.Image)(resources.GetObject("expandoWhat.CustomHeaderSettings.NormalArrowDown")));
            this.expandoWhat.CustomHeaderSettings.NormalArrowDownHot = ((System.Drawing.Image)(resources.GetObject("expandoWhat.CustomHeaderSettings.NormalArrowDownHot")));
            this.expandoWhat.CustomHeaderSettings.NormalArrowUp = ((System.Drawing.Image)(resources.GetObject("expandoWhat.CustomHeaderSettings.NormalArrowUp")));
            this.expandoWhat.CustomHeaderSettings.NormalArrowUpHot = ((System.Drawing.Image)(resources.GetObject("expandoWhat.CustomHeaderSettings.NormalArrowUpHot")));
            this.expandoWhat.CustomHeaderSettings.NormalGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.expandoWhat.CustomHeaderSettings.NormalGradientStartColor = System.Drawing.Color.White;
            this.expandoWhat.CustomHeaderSettings.NormalTitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            this.expandoWhat.CustomHeaderSettings.NormalTitleHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(142)))), ((int)(((byte)(255)))));
            this.expandoWhat.CustomHeaderSettings.TitleGradient = true;
            this.expandoWhat.CustomSettings.NormalBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(223)))), ((int)(((byte)(247)))));
            this.expandoWhat.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandoWhat.ExpandedHeight = 170;
            this.expandoWhat.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.expandoWhat.Items.AddRange(new System.Windows.Forms.Control[] {
            this.nudSize,
            this.rbSizeSpecify,
            this.rbSizeLarge,
            this.rbSizeMedium,
            this.rbSizeSmall,
            this.rbDontRememberSize,
            this.cmbCriterion});
            this.expandoWhat.Location = new System.Drawing.Point(0, 29);
            this.expandoWhat.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.expandoWhat.Name = "expandoWhat";
            this.expandoWhat.Size = new System.Drawing.Size(212, 23);
            this.expandoWhat.TabIndex = 10;
            this.expandoWhat.Text = "What size is it?";
            this.expandoWhat.StateChanged += new ExpandoEventHandler(this.expando_StateChanged);
            // 
            // nudSize
            // 
            this.nudSize.Enabled = false;
            this.nudSize.Location = new System.Drawing.Point(134, 136);
            this.nudSize.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.nudSize.Name = "nudSize";
            this.nudSize.Size = new System.Drawing.Size(66, 21);
            this.nudSize.TabIndex = 13;
            this.nudSize.ThousandsSeparator = true;
            this.nudSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // rbSizeSpecify
            // 
            this.rbSizeSpecify.AutoSize = true;
			this.rbSizeSpecify.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbSizeSpecify.Location = new System.Drawing.Point(17, 116);
            this.rbSizeSpecify.Name = "rbSizeSpecify";
            this.rbSizeSpecify.Size = new System.Drawing.Size(115, 17);
            this.rbSizeSpecify.TabIndex = 11;
            this.rbSizeSpecify.Text = "Specify size (in KB)";
            this.rbSizeSpecify.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // rbSizeLarge
            // 
            this.rbSizeLarge.AutoSize = true;
			this.rbSizeLarge.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbSizeLarge.Location = new System.Drawing.Point(17, 96);
            this.rbSizeLarge.Name = "rbSizeLarge";
            this.rbSizeLarge.Size = new System.Drawing.Size(138, 17);
            this.rbSizeLarge.TabIndex = 10;
            this.rbSizeLarge.Text = "Large (more than 1 MB)";
            this.rbSizeLarge.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // rbSizeMedium
            // 
            this.rbSizeMedium.AutoSize = true;
			this.rbSizeMedium.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbSizeMedium.Location = new System.Drawing.Point(17, 76);
            this.rbSizeMedium.Name = "rbSizeMedium";
            this.rbSizeMedium.Size = new System.Drawing.Size(138, 17);
            this.rbSizeMedium.TabIndex = 9;
            this.rbSizeMedium.Text = "Medium (less than 1MB)";
            this.rbSizeMedium.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // rbSizeSmall
            // 
            this.rbSizeSmall.AutoSize = true;
			this.rbSizeSmall.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbSizeSmall.Location = new System.Drawing.Point(17, 56);
            this.rbSizeSmall.Name = "rbSizeSmall";
            this.rbSizeSmall.Size = new System.Drawing.Size(139, 17);
            this.rbSizeSmall.TabIndex = 8;
            this.rbSizeSmall.Text = "Small (less than 100 KB)";
            this.rbSizeSmall.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // rbDontRememberSize
            // 
            this.rbDontRememberSize.AutoSize = true;
            this.rbDontRememberSize.Checked = true;
            this.rbDontRememberSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.rbDontRememberSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbDontRememberSize.Location = new System.Drawing.Point(17, 36);
            this.rbDontRememberSize.Name = "rbDontRememberSize";
            this.rbDontRememberSize.Size = new System.Drawing.Size(113, 17);
            this.rbDontRememberSize.TabIndex = 7;
            this.rbDontRememberSize.TabStop = true;
            this.rbDontRememberSize.Text = "Don\'t remember";
            this.rbDontRememberSize.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // cmbCriterion
            // 
            this.cmbCriterion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCriterion.Enabled = false;
            this.cmbCriterion.ItemHeight = 13;
            this.cmbCriterion.Items.AddRange(new object[] {
            "At Least",
            "At Most"});
            this.cmbCriterion.Location = new System.Drawing.Point(48, 136);
            this.cmbCriterion.Name = "cmbCriterion";
            this.cmbCriterion.Size = new System.Drawing.Size(84, 21);
            this.cmbCriterion.TabIndex = 12;
            // 
            // pnlExpandoSpace1
            // 
            this.pnlExpandoSpace1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExpandoSpace1.Location = new System.Drawing.Point(0, 23);
            this.pnlExpandoSpace1.Name = "pnlExpandoSpace1";
            this.pnlExpandoSpace1.Size = new System.Drawing.Size(212, 6);
            this.pnlExpandoSpace1.TabIndex = 9;
            // 
            // expandoWhen
            // 
            this.expandoWhen.Collapsed = true;
            this.expandoWhen.CustomHeaderSettings.NormalArrowDown = ((System.Drawing.Image)(resources.GetObject("expandoWhen.CustomHeaderSettings.NormalArrowDown")));
            this.expandoWhen.CustomHeaderSettings.NormalArrowDownHot = ((System.Drawing.Image)(resources.GetObject("expandoWhen.CustomHeaderSettings.NormalArrowDownHot")));
            this.expandoWhen.CustomHeaderSettings.NormalArrowUp = ((System.Drawing.Image)(resources.GetObject("expandoWhen.CustomHeaderSettings.NormalArrowUp")));
            this.expandoWhen.CustomHeaderSettings.NormalArrowUpHot = ((System.Drawing.Image)(resources.GetObject("expandoWhen.CustomHeaderSettings.NormalArrowUpHot")));
            this.expandoWhen.CustomHeaderSettings.NormalGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.expandoWhen.CustomHeaderSettings.NormalGradientStartColor = System.Drawing.Color.White;
            this.expandoWhen.CustomHeaderSettings.NormalTitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            this.expandoWhen.CustomHeaderSettings.NormalTitleHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(142)))), ((int)(((byte)(255)))));
            this.expandoWhen.CustomHeaderSettings.TitleGradient = true;
            this.expandoWhen.CustomSettings.NormalBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(223)))), ((int)(((byte)(247)))));
            this.expandoWhen.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandoWhen.ExpandedHeight = 185;
            this.expandoWhen.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.expandoWhen.Items.AddRange(new System.Windows.Forms.Control[] {
            this.rbDontRememberWhen,
            this.rbLastWeek,
            this.rbPastMonth,
            this.rbLastYear,
            this.rbSpecifyDates,
            this.dtpFrom,
            this.dtpTo,
            this.lbFrom,
            this.lbTo});
            this.expandoWhen.Location = new System.Drawing.Point(0, 0);
            this.expandoWhen.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.expandoWhen.Name = "expandoWhen";
            this.expandoWhen.Size = new System.Drawing.Size(212, 23);
            this.expandoWhen.TabIndex = 8;
            this.expandoWhen.Text = "When was it protected?";
            this.expandoWhen.StateChanged += new ExpandoEventHandler(this.expando_StateChanged);
            // 
            // rbDontRememberWhen
            // 
            this.rbDontRememberWhen.AutoSize = true;
            this.rbDontRememberWhen.Checked = true;
            this.rbDontRememberWhen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.rbDontRememberWhen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbDontRememberWhen.Location = new System.Drawing.Point(17, 28);
            this.rbDontRememberWhen.Name = "rbDontRememberWhen";
            this.rbDontRememberWhen.Size = new System.Drawing.Size(113, 17);
            this.rbDontRememberWhen.TabIndex = 20;
            this.rbDontRememberWhen.TabStop = true;
            this.rbDontRememberWhen.Text = "Don\'t remember";
            this.rbDontRememberWhen.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // rbLastWeek
            // 
            this.rbLastWeek.AutoSize = true;
			this.rbLastWeek.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbLastWeek.Location = new System.Drawing.Point(17, 48);
            this.rbLastWeek.Name = "rbLastWeek";
            this.rbLastWeek.Size = new System.Drawing.Size(103, 17);
            this.rbLastWeek.TabIndex = 21;
            this.rbLastWeek.Text = "Within last week";
            this.rbLastWeek.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // rbPastMonth
            // 
            this.rbPastMonth.AutoSize = true;
			this.rbPastMonth.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbPastMonth.Location = new System.Drawing.Point(17, 68);
            this.rbPastMonth.Name = "rbPastMonth";
            this.rbPastMonth.Size = new System.Drawing.Size(79, 17);
            this.rbPastMonth.TabIndex = 22;
            this.rbPastMonth.Text = "Past month";
            this.rbPastMonth.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // rbLastYear
            // 
            this.rbLastYear.AutoSize = true;
			this.rbLastYear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbLastYear.Location = new System.Drawing.Point(17, 88);
            this.rbLastYear.Name = "rbLastYear";
            this.rbLastYear.Size = new System.Drawing.Size(100, 17);
            this.rbLastYear.TabIndex = 23;
            this.rbLastYear.Text = "Within last year";
            this.rbLastYear.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // rbSpecifyDates
            // 
            this.rbSpecifyDates.AutoSize = true;
			this.rbSpecifyDates.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbSpecifyDates.Location = new System.Drawing.Point(17, 108);
            this.rbSpecifyDates.Name = "rbSpecifyDates";
            this.rbSpecifyDates.Size = new System.Drawing.Size(91, 17);
            this.rbSpecifyDates.TabIndex = 24;
            this.rbSpecifyDates.Text = "Specify Dates";
            this.rbSpecifyDates.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // dtpFrom
            // 
            this.dtpFrom.Enabled = false;
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrom.Location = new System.Drawing.Point(105, 126);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(95, 21);
            this.dtpFrom.TabIndex = 19;
            // 
            // dtpTo
            // 
            this.dtpTo.Enabled = false;
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTo.Location = new System.Drawing.Point(105, 148);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(95, 21);
            this.dtpTo.TabIndex = 25;
            // 
            // lbFrom
            // 
            this.lbFrom.AutoSize = true;
			this.lbFrom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbFrom.Location = new System.Drawing.Point(48, 132);
            this.lbFrom.Name = "lbFrom";
            this.lbFrom.Size = new System.Drawing.Size(35, 13);
            this.lbFrom.TabIndex = 26;
            this.lbFrom.Text = "From:";
            this.lbFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTo
            // 
            this.lbTo.AutoSize = true;
			this.lbTo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbTo.Location = new System.Drawing.Point(48, 152);
            this.lbTo.Name = "lbTo";
            this.lbTo.Size = new System.Drawing.Size(23, 13);
            this.lbTo.TabIndex = 27;
            this.lbTo.Text = "To:";
            this.lbTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFileNamePart
            // 
            this.txtFileNamePart.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtFileNamePart.Location = new System.Drawing.Point(5, 64);
            this.txtFileNamePart.MaxLength = 32;
            this.txtFileNamePart.Name = "txtFileNamePart";
            this.txtFileNamePart.Size = new System.Drawing.Size(212, 21);
            this.txtFileNamePart.TabIndex = 0;
            // 
            // lbFilenamePart
            // 
            this.lbFilenamePart.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lbFilenamePart.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbFilenamePart.Location = new System.Drawing.Point(5, 42);
            this.lbFilenamePart.Name = "lbFilenamePart";
            this.lbFilenamePart.Size = new System.Drawing.Size(212, 16);
            this.lbFilenamePart.TabIndex = 6;
            this.lbFilenamePart.Text = "All or part of the file name";
            // 
            // lbTitle
            // 
            this.lbTitle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lbTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.lbTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbTitle.Location = new System.Drawing.Point(5, 10);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(209, 32);
            this.lbTitle.TabIndex = 5;
            this.lbTitle.Text = "Search by any or all of the criteria below";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
			this.btnSearch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSearch.Location = new System.Drawing.Point(142, 183);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 24);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "&Search";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // splitterSearch
            // 
            this.splitterSearch.Location = new System.Drawing.Point(231, 0);
            this.splitterSearch.Name = "splitterSearch";
            this.splitterSearch.Size = new System.Drawing.Size(3, 388);
            this.splitterSearch.TabIndex = 13;
            this.splitterSearch.TabStop = false;
            // 
            // comboVersions
            // 
            this.comboVersions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboVersions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboVersions.FormattingEnabled = true;
            this.comboVersions.Location = new System.Drawing.Point(443, 168);
            this.comboVersions.Name = "comboVersions";
            this.comboVersions.Size = new System.Drawing.Size(121, 21);
            this.comboVersions.TabIndex = 15;
            this.comboVersions.Visible = false;
            // 
            // ControlSearch
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.listViewSearchResults);
            this.Controls.Add(this.comboVersions);
            this.Controls.Add(this.splitterSearch);
            this.Controls.Add(this.panelSearchParams);
            this.Name = "ControlSearch";
            this.Size = new System.Drawing.Size(882, 388);
            this.ctxMenu.ResumeLayout(false);
            this.panelSearchParams.ResumeLayout(false);
            this.pnlSearchContainer.ResumeLayout(false);
            this.pnlSearchContainer.PerformLayout();
            this.panelExpandosContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.expandoType)).EndInit();
            this.expandoType.ResumeLayout(false);
            this.expandoType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandoWhat)).EndInit();
            this.expandoWhat.ResumeLayout(false);
            this.expandoWhat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.expandoWhen)).EndInit();
            this.expandoWhen.ResumeLayout(false);
            this.expandoWhen.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private TormeLinBackup.UI.Controls.ListView listViewSearchResults;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colMachine;
        private System.Windows.Forms.ColumnHeader colLocation;
        private System.Windows.Forms.ColumnHeader colSize;
        private TormeLinBackup.UI.Controls.ColumnHeader colDate;
        private System.Windows.Forms.ColumnHeader colType;

        private System.Windows.Forms.Panel panelSearchParams;
        private System.Windows.Forms.Panel pnlSearchContainer;
        private Panel panelExpandosContainer;
        private Expando expandoType;
        private System.Windows.Forms.RadioButton rbDontRememberType;
        private SilentComboBox cmbFileType;
        private System.Windows.Forms.RadioButton rbSpecifyType;
        private Panel pnlExpandoSpace2;
        private Expando expandoWhat;
        private System.Windows.Forms.NumericUpDown nudSize;
        private System.Windows.Forms.RadioButton rbSizeSpecify;
        private System.Windows.Forms.RadioButton rbSizeLarge;
        private System.Windows.Forms.RadioButton rbSizeMedium;
        private System.Windows.Forms.RadioButton rbSizeSmall;
        private System.Windows.Forms.RadioButton rbDontRememberSize;
        private SilentComboBox cmbCriterion;
        private Panel pnlExpandoSpace1;
        private Expando expandoWhen;
        private System.Windows.Forms.RadioButton rbDontRememberWhen;
        private System.Windows.Forms.RadioButton rbLastWeek;
        private System.Windows.Forms.RadioButton rbPastMonth;
        private System.Windows.Forms.RadioButton rbLastYear;
        private System.Windows.Forms.RadioButton rbSpecifyDates;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Label lbFrom;
        private System.Windows.Forms.Label lbTo;
        private SilentTextBox txtFileNamePart;
        private System.Windows.Forms.Label lbFilenamePart;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Button btnSearch;
        private Splitter splitterSearch;
        private ContextMenuStrip ctxMenu;
        private ToolStripMenuItem ctxMenu_recover;
        private ToolStripMenuItem ctxMenu_delete;
        private ComboBox comboVersions;
    }
}
