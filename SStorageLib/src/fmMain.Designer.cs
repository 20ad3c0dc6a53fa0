namespace SStorageLib
{
	partial class fmMain
	{
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmMain));
            this.tcAll = new NordaRix.SOSTabControl();
            this.tpStorage = new System.Windows.Forms.TabPage();
            this.pnAll = new System.Windows.Forms.Panel();
            this.pnRight = new System.Windows.Forms.Panel();
            this.pnGroupBoxes = new System.Windows.Forms.Panel();
            this.lbHideShow = new System.Windows.Forms.Label();
            this.gbOnline = new XPExplorerBar.Expando();
            this.lbDelete = new System.Windows.Forms.Label();
            this.lbRefresh = new System.Windows.Forms.Label();
            this.lbUpgrade = new System.Windows.Forms.Label();
            this.lbBackup = new System.Windows.Forms.Label();
            this.lbRecover = new System.Windows.Forms.Label();
            this.gbOther = new XPExplorerBar.Expando();
            this.lbSystemName = new System.Windows.Forms.Label();
            this.gbDetails = new XPExplorerBar.Expando();
            this.lbCurrentUser = new System.Windows.Forms.Label();
            this.lbDateExpiration = new System.Windows.Forms.Label();
            this.lbAvSpace = new System.Windows.Forms.Label();
            this.lbUseSpace = new System.Windows.Forms.Label();
            this.lbAvailableSpace = new System.Windows.Forms.Label();
            this.lbUsedSpace = new System.Windows.Forms.Label();
            this.pnListVies = new System.Windows.Forms.Panel();
            this.lvFiles = new System.Windows.Forms.ListView();
            this.chHeader = new System.Windows.Forms.ColumnHeader();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chSize = new System.Windows.Forms.ColumnHeader();
            this.chVersion = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chDate = new System.Windows.Forms.ColumnHeader();
            this.cmActions = new System.Windows.Forms.ContextMenu();
            this.miRecover = new System.Windows.Forms.MenuItem();
            this.miDelete = new System.Windows.Forms.MenuItem();
            this.miShareFolder = new System.Windows.Forms.MenuItem();
            this.lvResult = new System.Windows.Forms.ListView();
            this.colHeader = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colMachine = new System.Windows.Forms.ColumnHeader();
            this.colLocation = new System.Windows.Forms.ColumnHeader();
            this.colSize = new System.Windows.Forms.ColumnHeader();
            this.colVersions = new System.Windows.Forms.ColumnHeader();
            this.colType = new System.Windows.Forms.ColumnHeader();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnLeft = new System.Windows.Forms.Panel();
            this.pnTree = new System.Windows.Forms.Panel();
            this.pnSearch = new System.Windows.Forms.Panel();
            this.pnSearchContainer = new System.Windows.Forms.Panel();
            this.pnType = new System.Windows.Forms.Panel();
            this.cmbType = new NordaRix.SilentComboBox();
            this.lbTypeTitle = new System.Windows.Forms.Label();
            this.pnSize = new System.Windows.Forms.Panel();
            this.nudSize = new System.Windows.Forms.NumericUpDown();
            this.rbSizeSpecify = new System.Windows.Forms.RadioButton();
            this.rbSizeLarge = new System.Windows.Forms.RadioButton();
            this.rbSizeMedium = new System.Windows.Forms.RadioButton();
            this.rbSizeSmall = new System.Windows.Forms.RadioButton();
            this.rbDontRememberSize = new System.Windows.Forms.RadioButton();
            this.cmbCriterion = new NordaRix.SilentComboBox();
            this.lbSizeTitle = new System.Windows.Forms.Label();
            this.pnWhenModified = new System.Windows.Forms.Panel();
            this.rbDontRemember = new System.Windows.Forms.RadioButton();
            this.rbLastWeek = new System.Windows.Forms.RadioButton();
            this.rbPastMonth = new System.Windows.Forms.RadioButton();
            this.rbLastYear = new System.Windows.Forms.RadioButton();
            this.rbSpecifyDates = new System.Windows.Forms.RadioButton();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.lbFrom = new System.Windows.Forms.Label();
            this.lbTo = new System.Windows.Forms.Label();
            this.lbWhen = new System.Windows.Forms.Label();
            this.txtFileNamePart = new NordaRix.SilentTextBox();
            this.lbFilenamePart = new System.Windows.Forms.Label();
            this.lbTitle = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.tvFiles = new System.Windows.Forms.TreeView();
            this.pnTop = new System.Windows.Forms.Panel();
            this.pnButtons = new System.Windows.Forms.Panel();
            this.btnDelete = new NordaRix.FlatButton();
            this.btnRefresh = new NordaRix.FlatButton();
            this.btnUpgrade = new NordaRix.FlatButton();
            this.btnRecover = new NordaRix.FlatButton();
            this.btnBackup = new NordaRix.FlatButton();
            this.btnView = new NordaRix.FlatButton();
            this.btnFolders = new NordaRix.FlatButton();
            this.btnSearchBackuped = new NordaRix.FlatButton();
            this.btnLevelUp = new NordaRix.FlatButton();
            this.btnForward = new NordaRix.FlatButton();
            this.btnBack = new NordaRix.FlatButton();
            this.cmbHistory = new NordaRix.SilentComboBox();
            this.pnWait = new System.Windows.Forms.Panel();
            this.lbAddress_1 = new System.Windows.Forms.Label();
            this.tpBackup = new System.Windows.Forms.TabPage();
            this.gbLiveProtect = new System.Windows.Forms.GroupBox();
            this.chbEvriTro = new System.Windows.Forms.CheckBox();
            this.tcBackupModeExtra = new NordaRix.SOSTabControl();
            this.tpDrag = new System.Windows.Forms.TabPage();
            this.lvBackFiles = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.chPath = new System.Windows.Forms.ColumnHeader();
            this.chSize1 = new System.Windows.Forms.ColumnHeader();
            this.btnRemoveSelected = new System.Windows.Forms.Button();
            this.chbSelectAll = new System.Windows.Forms.CheckBox();
            this.tpExplorer = new System.Windows.Forms.TabPage();
            this.compExplorer = new CyveTix.Backup.OnlineBackupStep1();
            this.btnApplyProtected = new System.Windows.Forms.Button();
            this.tpSearch = new System.Windows.Forms.TabPage();
            this.chbSearchedSelecAll = new System.Windows.Forms.CheckBox();
            this.btnProtectSearched = new System.Windows.Forms.Button();
            this.lvSearchedFiles = new System.Windows.Forms.ListView();
            this.chEmpty = new System.Windows.Forms.ColumnHeader();
            this.chName_SF = new System.Windows.Forms.ColumnHeader();
            this.chSize_SF = new System.Windows.Forms.ColumnHeader();
            this.chType_SF = new System.Windows.Forms.ColumnHeader();
            this.chDate_SF = new System.Windows.Forms.ColumnHeader();
            this.btnSearchFiles = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.cmbExtensions = new NordaRix.SilentComboBox();
            this.txtPathForSearch = new NordaRix.SilentTextBox();
            this.lbFileExstension = new System.Windows.Forms.Label();
            this.lbPathForSearch = new System.Windows.Forms.Label();
            this.gbBackupSchedule = new System.Windows.Forms.GroupBox();
            this.gbSchedule = new System.Windows.Forms.GroupBox();
            this.ucOnlineBackupSheduler = new CyveTix.OnlineBackupSheduler();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnBackupNow = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.lbDescription2 = new System.Windows.Forms.Label();
            this.tpOptions = new System.Windows.Forms.TabPage();
            this.ucOptionsContainer = new SStorageLib.Controls.Options.OptionsContainer();
            this.tpLocalBackup = new System.Windows.Forms.TabPage();
            this.tpBackupCommon = new System.Windows.Forms.TabPage();
            this.lbDescription = new System.Windows.Forms.Label();
            this.lbRegistryOK = new System.Windows.Forms.Label();
            this.lbDriversOK = new System.Windows.Forms.Label();
            this.btnRegistry = new System.Windows.Forms.Button();
            this.btnProtectDrivers = new System.Windows.Forms.Button();
            this.lbRegistry = new System.Windows.Forms.Label();
            this.lbDrivers = new System.Windows.Forms.Label();
            this.lbPisturesOK = new System.Windows.Forms.Label();
            this.lbFavoritesOK = new System.Windows.Forms.Label();
            this.lbDocumentOK = new System.Windows.Forms.Label();
            this.lbDesktopOK = new System.Windows.Forms.Label();
            this.btnPictures = new System.Windows.Forms.Button();
            this.btnFavorites = new System.Windows.Forms.Button();
            this.btnMyDocuments = new System.Windows.Forms.Button();
            this.btnDesktop = new System.Windows.Forms.Button();
            this.lbPictures = new System.Windows.Forms.Label();
            this.lbFavorites = new System.Windows.Forms.Label();
            this.lbDocuments = new System.Windows.Forms.Label();
            this.lbDesktop = new System.Windows.Forms.Label();
            this.lbFullBackup = new System.Windows.Forms.Label();
            this.lbShareFolder = new System.Windows.Forms.Label();
            this.mivDetails = new System.Windows.Forms.MenuItem();
            this.mivIcons = new System.Windows.Forms.MenuItem();
            this.mivList = new System.Windows.Forms.MenuItem();
            this.miHelp_About = new System.Windows.Forms.MenuItem();
            this.miSwitchUserAccount = new System.Windows.Forms.MenuItem();
            this.miBackupNow = new System.Windows.Forms.MenuItem();
            this.miUpdateApplication = new System.Windows.Forms.MenuItem();
            this.miRefresh = new System.Windows.Forms.MenuItem();
            this.miUpgrade = new System.Windows.Forms.MenuItem();
            this.miSupport = new System.Windows.Forms.MenuItem();
            this.cmViews = new System.Windows.Forms.ContextMenu();
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.miOnlineTasks = new System.Windows.Forms.MenuItem();
            this.miLaunchPMU = new System.Windows.Forms.MenuItem();
            this.miWizard = new System.Windows.Forms.MenuItem();
            this.miLanguage = new System.Windows.Forms.MenuItem();
            this.miLanguage_English = new System.Windows.Forms.MenuItem();
            this.miLanguage_German = new System.Windows.Forms.MenuItem();
            this.miLanguage_French = new System.Windows.Forms.MenuItem();
            this.miLanguage_Russian = new System.Windows.Forms.MenuItem();
            this.miSwitchUser = new System.Windows.Forms.MenuItem();
            this.miHelp = new System.Windows.Forms.MenuItem();
            this.pnMainPanel = new System.Windows.Forms.Panel();
            this.pnInfoPanel = new System.Windows.Forms.Panel();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.lbInfo = new System.Windows.Forms.Label();
            this.menuImage2 = new NordaRix.MenuImage(this.components);
            this.pnLocalBackup = new System.Windows.Forms.Panel();
            this.pnsbBottom = new System.Windows.Forms.Panel();
            this.sbBottom = new System.Windows.Forms.StatusBar();
            this.sbpnLogin = new System.Windows.Forms.StatusBarPanel();
            this.sbpnAccountSize = new System.Windows.Forms.StatusBarPanel();
            this.sbpnSpace = new System.Windows.Forms.StatusBarPanel();
            this.sbpnCommon = new System.Windows.Forms.StatusBarPanel();
            this.imageLists1 = new ImageLists(this.components);
            this.tcAll.SuspendLayout();
            this.tpStorage.SuspendLayout();
            this.pnAll.SuspendLayout();
            this.pnRight.SuspendLayout();
            this.pnGroupBoxes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbOnline)).BeginInit();
            this.gbOnline.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbOther)).BeginInit();
            this.gbOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDetails)).BeginInit();
            this.gbDetails.SuspendLayout();
            this.pnListVies.SuspendLayout();
            this.pnLeft.SuspendLayout();
            this.pnTree.SuspendLayout();
            this.pnSearch.SuspendLayout();
            this.pnSearchContainer.SuspendLayout();
            this.pnType.SuspendLayout();
            this.pnSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSize)).BeginInit();
            this.pnWhenModified.SuspendLayout();
            this.pnTop.SuspendLayout();
            this.pnButtons.SuspendLayout();
            this.tpBackup.SuspendLayout();
            this.gbLiveProtect.SuspendLayout();
            this.tcBackupModeExtra.SuspendLayout();
            this.tpDrag.SuspendLayout();
            this.tpExplorer.SuspendLayout();
            this.tpSearch.SuspendLayout();
            this.gbBackupSchedule.SuspendLayout();
            this.gbSchedule.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tpOptions.SuspendLayout();
            this.tpBackupCommon.SuspendLayout();
            this.pnMainPanel.SuspendLayout();
            this.pnInfoPanel.SuspendLayout();
            this.pnsbBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sbpnLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbpnAccountSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbpnSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbpnCommon)).BeginInit();
            this.SuspendLayout();
			// 
			// tcAll
			// 
			this.tcAll.AccessibleDescription = resources.GetString("tcAll.AccessibleDescription");
			this.tcAll.AccessibleName = resources.GetString("tcAll.AccessibleName");
			this.tcAll.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tcAll.Alignment")));
			this.tcAll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tcAll.Anchor")));
			this.tcAll.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tcAll.Appearance")));
			this.tcAll.BackgroundColor = System.Drawing.Color.Empty;
			this.tcAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tcAll.BackgroundImage")));
			this.tcAll.Controls.Add(this.tpStorage);
			this.tcAll.Controls.Add(this.tpBackup);
			this.tcAll.Controls.Add(this.tpOptions);
			this.tcAll.Controls.Add(this.tpLocalBackup);
			this.tcAll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tcAll.Dock")));
			this.tcAll.Enabled = ((bool)(resources.GetObject("tcAll.Enabled")));
			this.tcAll.Font = ((System.Drawing.Font)(resources.GetObject("tcAll.Font")));
			this.tcAll.FontColor = System.Drawing.SystemColors.ControlText;
			this.tcAll.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tcAll.HotTrack = true;
			this.tcAll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tcAll.ImeMode")));
			this.tcAll.ItemSize = ((System.Drawing.Size)(resources.GetObject("tcAll.ItemSize")));
			this.tcAll.Location = ((System.Drawing.Point)(resources.GetObject("tcAll.Location")));
			this.tcAll.Name = "tcAll";
			this.tcAll.Padding = ((System.Drawing.Point)(resources.GetObject("tcAll.Padding")));
			this.tcAll.PagesBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tcAll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tcAll.RightToLeft")));
			this.tcAll.SelectedIndex = 0;
			this.tcAll.SelectedPage = this.tpStorage;
			this.tcAll.SelectedTabFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			this.tcAll.SelectedTabForeColor = System.Drawing.Color.Navy;
			this.tcAll.ShowToolTips = ((bool)(resources.GetObject("tcAll.ShowToolTips")));
			this.tcAll.Size = ((System.Drawing.Size)(resources.GetObject("tcAll.Size")));
			this.tcAll.TabIndex = ((int)(resources.GetObject("tcAll.TabIndex")));
			this.tcAll.Text = resources.GetString("tcAll.Text");
			this.tcAll.Visible = ((bool)(resources.GetObject("tcAll.Visible")));
			this.tcAll.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tcAll_MouseMove);
			this.tcAll.MouseLeave += new System.EventHandler(this.lbHideShow_MouseLeave);
			this.tcAll.SelectedIndexChanged += new System.EventHandler(this.tcAll_SelectedIndexChanged);
			// 
			// tpStorage
			// 
			this.tpStorage.AccessibleDescription = resources.GetString("tpStorage.AccessibleDescription");
			this.tpStorage.AccessibleName = resources.GetString("tpStorage.AccessibleName");
			this.tpStorage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tpStorage.Anchor")));
			this.tpStorage.AutoScroll = ((bool)(resources.GetObject("tpStorage.AutoScroll")));
			this.tpStorage.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tpStorage.AutoScrollMargin")));
			this.tpStorage.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tpStorage.AutoScrollMinSize")));
			this.tpStorage.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(249)), ((System.Byte)(250)));
			this.tpStorage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpStorage.BackgroundImage")));
			this.tpStorage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tpStorage.Controls.Add(this.pnAll);
			this.tpStorage.Controls.Add(this.pnTop);
			this.tpStorage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tpStorage.Dock")));
			this.tpStorage.Enabled = ((bool)(resources.GetObject("tpStorage.Enabled")));
			this.tpStorage.Font = ((System.Drawing.Font)(resources.GetObject("tpStorage.Font")));
			this.tpStorage.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tpStorage.ImageIndex = ((int)(resources.GetObject("tpStorage.ImageIndex")));
			this.tpStorage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tpStorage.ImeMode")));
			this.tpStorage.Location = ((System.Drawing.Point)(resources.GetObject("tpStorage.Location")));
			this.tpStorage.Name = "tpStorage";
			this.tpStorage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tpStorage.RightToLeft")));
			this.tpStorage.Size = ((System.Drawing.Size)(resources.GetObject("tpStorage.Size")));
			this.tpStorage.TabIndex = ((int)(resources.GetObject("tpStorage.TabIndex")));
			this.tpStorage.Text = resources.GetString("tpStorage.Text");
			this.tpStorage.ToolTipText = resources.GetString("tpStorage.ToolTipText");
			this.tpStorage.Visible = ((bool)(resources.GetObject("tpStorage.Visible")));
			// 
			// pnAll
			// 
			this.pnAll.AccessibleDescription = resources.GetString("pnAll.AccessibleDescription");
			this.pnAll.AccessibleName = resources.GetString("pnAll.AccessibleName");
			this.pnAll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnAll.Anchor")));
			this.pnAll.AutoScroll = ((bool)(resources.GetObject("pnAll.AutoScroll")));
			this.pnAll.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnAll.AutoScrollMargin")));
			this.pnAll.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnAll.AutoScrollMinSize")));
			this.pnAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnAll.BackgroundImage")));
			this.pnAll.Controls.Add(this.pnRight);
			this.pnAll.Controls.Add(this.splitter1);
			this.pnAll.Controls.Add(this.pnLeft);
			this.pnAll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnAll.Dock")));
			this.pnAll.Enabled = ((bool)(resources.GetObject("pnAll.Enabled")));
			this.pnAll.Font = ((System.Drawing.Font)(resources.GetObject("pnAll.Font")));
			this.pnAll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnAll.ImeMode")));
			this.pnAll.Location = ((System.Drawing.Point)(resources.GetObject("pnAll.Location")));
			this.pnAll.Name = "pnAll";
			this.pnAll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnAll.RightToLeft")));
			this.pnAll.Size = ((System.Drawing.Size)(resources.GetObject("pnAll.Size")));
			this.pnAll.TabIndex = ((int)(resources.GetObject("pnAll.TabIndex")));
			this.pnAll.Text = resources.GetString("pnAll.Text");
			this.pnAll.Visible = ((bool)(resources.GetObject("pnAll.Visible")));
			// 
			// pnRight
			// 
			this.pnRight.AccessibleDescription = resources.GetString("pnRight.AccessibleDescription");
			this.pnRight.AccessibleName = resources.GetString("pnRight.AccessibleName");
			this.pnRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnRight.Anchor")));
			this.pnRight.AutoScroll = ((bool)(resources.GetObject("pnRight.AutoScroll")));
			this.pnRight.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnRight.AutoScrollMargin")));
			this.pnRight.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnRight.AutoScrollMinSize")));
			this.pnRight.BackColor = System.Drawing.Color.White;
			this.pnRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnRight.BackgroundImage")));
			this.pnRight.Controls.Add(this.pnGroupBoxes);
			this.pnRight.Controls.Add(this.pnListVies);
			this.pnRight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnRight.Dock")));
			this.pnRight.Enabled = ((bool)(resources.GetObject("pnRight.Enabled")));
			this.pnRight.Font = ((System.Drawing.Font)(resources.GetObject("pnRight.Font")));
			this.pnRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnRight.ImeMode")));
			this.pnRight.Location = ((System.Drawing.Point)(resources.GetObject("pnRight.Location")));
			this.pnRight.Name = "pnRight";
			this.pnRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnRight.RightToLeft")));
			this.pnRight.Size = ((System.Drawing.Size)(resources.GetObject("pnRight.Size")));
			this.pnRight.TabIndex = ((int)(resources.GetObject("pnRight.TabIndex")));
			this.pnRight.Text = resources.GetString("pnRight.Text");
			this.pnRight.Visible = ((bool)(resources.GetObject("pnRight.Visible")));
			// 
			// pnGroupBoxes
			// 
			this.pnGroupBoxes.AccessibleDescription = resources.GetString("pnGroupBoxes.AccessibleDescription");
			this.pnGroupBoxes.AccessibleName = resources.GetString("pnGroupBoxes.AccessibleName");
			this.pnGroupBoxes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnGroupBoxes.Anchor")));
			this.pnGroupBoxes.AutoScroll = ((bool)(resources.GetObject("pnGroupBoxes.AutoScroll")));
			this.pnGroupBoxes.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnGroupBoxes.AutoScrollMargin")));
			this.pnGroupBoxes.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnGroupBoxes.AutoScrollMinSize")));
			this.pnGroupBoxes.BackColor = System.Drawing.Color.White;
			this.pnGroupBoxes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnGroupBoxes.BackgroundImage")));
			this.pnGroupBoxes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnGroupBoxes.Controls.Add(this.lbHideShow);
			this.pnGroupBoxes.Controls.Add(this.gbOnline);
			this.pnGroupBoxes.Controls.Add(this.gbOther);
			this.pnGroupBoxes.Controls.Add(this.gbDetails);
			this.pnGroupBoxes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnGroupBoxes.Dock")));
			this.pnGroupBoxes.Enabled = ((bool)(resources.GetObject("pnGroupBoxes.Enabled")));
			this.pnGroupBoxes.Font = ((System.Drawing.Font)(resources.GetObject("pnGroupBoxes.Font")));
			this.pnGroupBoxes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnGroupBoxes.ImeMode")));
			this.pnGroupBoxes.Location = ((System.Drawing.Point)(resources.GetObject("pnGroupBoxes.Location")));
			this.pnGroupBoxes.Name = "pnGroupBoxes";
			this.pnGroupBoxes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnGroupBoxes.RightToLeft")));
			this.pnGroupBoxes.Size = ((System.Drawing.Size)(resources.GetObject("pnGroupBoxes.Size")));
			this.pnGroupBoxes.TabIndex = ((int)(resources.GetObject("pnGroupBoxes.TabIndex")));
			this.pnGroupBoxes.Text = resources.GetString("pnGroupBoxes.Text");
			this.pnGroupBoxes.Visible = ((bool)(resources.GetObject("pnGroupBoxes.Visible")));
			// 
			// lbHideShow
			// 
			this.lbHideShow.AccessibleDescription = resources.GetString("lbHideShow.AccessibleDescription");
			this.lbHideShow.AccessibleName = resources.GetString("lbHideShow.AccessibleName");
			this.lbHideShow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbHideShow.Anchor")));
			this.lbHideShow.AutoSize = ((bool)(resources.GetObject("lbHideShow.AutoSize")));
			this.lbHideShow.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lbHideShow.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbHideShow.Dock")));
			this.lbHideShow.Enabled = ((bool)(resources.GetObject("lbHideShow.Enabled")));
			this.lbHideShow.Font = ((System.Drawing.Font)(resources.GetObject("lbHideShow.Font")));
			this.lbHideShow.Image = ((System.Drawing.Image)(resources.GetObject("lbHideShow.Image")));
			this.lbHideShow.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbHideShow.ImageAlign")));
			this.lbHideShow.ImageIndex = ((int)(resources.GetObject("lbHideShow.ImageIndex")));
			this.lbHideShow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbHideShow.ImeMode")));
			this.lbHideShow.Location = ((System.Drawing.Point)(resources.GetObject("lbHideShow.Location")));
			this.lbHideShow.Name = "lbHideShow";
			this.lbHideShow.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbHideShow.RightToLeft")));
			this.lbHideShow.Size = ((System.Drawing.Size)(resources.GetObject("lbHideShow.Size")));
			this.lbHideShow.TabIndex = ((int)(resources.GetObject("lbHideShow.TabIndex")));
			this.lbHideShow.Text = resources.GetString("lbHideShow.Text");
			this.lbHideShow.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbHideShow.TextAlign")));
			this.lbHideShow.Visible = ((bool)(resources.GetObject("lbHideShow.Visible")));
			this.lbHideShow.Click += new System.EventHandler(this.lbHideShow_Click);
			this.lbHideShow.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbHideShow_MouseMove);
			this.lbHideShow.MouseLeave += new System.EventHandler(this.lbHideShow_MouseLeave);
			// 
			// gbOnline
			// 
			this.gbOnline.AccessibleDescription = resources.GetString("gbOnline.AccessibleDescription");
			this.gbOnline.AccessibleName = resources.GetString("gbOnline.AccessibleName");
			this.gbOnline.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbOnline.Anchor")));
			this.gbOnline.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbOnline.Dock")));
			this.gbOnline.Enabled = ((bool)(resources.GetObject("gbOnline.Enabled")));
			this.gbOnline.ExpandedHeight = 164;
			this.gbOnline.Font = ((System.Drawing.Font)(resources.GetObject("gbOnline.Font")));
			this.gbOnline.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbOnline.ImeMode")));
			this.gbOnline.Items.AddRange(new System.Windows.Forms.Control[] {
																				this.lbDelete,
																				this.lbRefresh,
																				this.lbUpgrade,
																				this.lbBackup,
																				this.lbRecover});
			this.gbOnline.Location = ((System.Drawing.Point)(resources.GetObject("gbOnline.Location")));
			this.gbOnline.Name = "gbOnline";
			this.gbOnline.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbOnline.RightToLeft")));
			this.gbOnline.Size = ((System.Drawing.Size)(resources.GetObject("gbOnline.Size")));
			this.gbOnline.TabIndex = ((int)(resources.GetObject("gbOnline.TabIndex")));
			this.gbOnline.Text = resources.GetString("gbOnline.Text");
			this.gbOnline.Visible = ((bool)(resources.GetObject("gbOnline.Visible")));
			this.gbOnline.StateChanged += new XPExplorerBar.ExpandoEventHandler(this.gbOnline_StateChanged);
			// 
			// lbDelete
			// 
			this.lbDelete.AccessibleDescription = resources.GetString("lbDelete.AccessibleDescription");
			this.lbDelete.AccessibleName = resources.GetString("lbDelete.AccessibleName");
			this.lbDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDelete.Anchor")));
			this.lbDelete.AutoSize = ((bool)(resources.GetObject("lbDelete.AutoSize")));
			this.lbDelete.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lbDelete.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDelete.Dock")));
			this.lbDelete.Enabled = ((bool)(resources.GetObject("lbDelete.Enabled")));
			this.lbDelete.Font = ((System.Drawing.Font)(resources.GetObject("lbDelete.Font")));
			this.lbDelete.Image = ((System.Drawing.Image)(resources.GetObject("lbDelete.Image")));
			this.lbDelete.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDelete.ImageAlign")));
			this.lbDelete.ImageIndex = ((int)(resources.GetObject("lbDelete.ImageIndex")));
			this.lbDelete.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDelete.ImeMode")));
			this.lbDelete.Location = ((System.Drawing.Point)(resources.GetObject("lbDelete.Location")));
			this.lbDelete.Name = "lbDelete";
			this.lbDelete.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDelete.RightToLeft")));
			this.lbDelete.Size = ((System.Drawing.Size)(resources.GetObject("lbDelete.Size")));
			this.lbDelete.TabIndex = ((int)(resources.GetObject("lbDelete.TabIndex")));
			this.lbDelete.Text = resources.GetString("lbDelete.Text");
			this.lbDelete.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDelete.TextAlign")));
			this.lbDelete.Visible = ((bool)(resources.GetObject("lbDelete.Visible")));
			this.lbDelete.Click += new System.EventHandler(this.btnDelete_Click);
			this.lbDelete.MouseEnter += new System.EventHandler(this.lbShareFolder_MouseEnter);
			this.lbDelete.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbShareFolder_MouseMove);
			this.lbDelete.MouseLeave += new System.EventHandler(this.lbShareFolder_MouseLeave);
			// 
			// lbRefresh
			// 
			this.lbRefresh.AccessibleDescription = resources.GetString("lbRefresh.AccessibleDescription");
			this.lbRefresh.AccessibleName = resources.GetString("lbRefresh.AccessibleName");
			this.lbRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbRefresh.Anchor")));
			this.lbRefresh.AutoSize = ((bool)(resources.GetObject("lbRefresh.AutoSize")));
			this.lbRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lbRefresh.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbRefresh.Dock")));
			this.lbRefresh.Enabled = ((bool)(resources.GetObject("lbRefresh.Enabled")));
			this.lbRefresh.Font = ((System.Drawing.Font)(resources.GetObject("lbRefresh.Font")));
			this.lbRefresh.Image = ((System.Drawing.Image)(resources.GetObject("lbRefresh.Image")));
			this.lbRefresh.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbRefresh.ImageAlign")));
			this.lbRefresh.ImageIndex = ((int)(resources.GetObject("lbRefresh.ImageIndex")));
			this.lbRefresh.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbRefresh.ImeMode")));
			this.lbRefresh.Location = ((System.Drawing.Point)(resources.GetObject("lbRefresh.Location")));
			this.lbRefresh.Name = "lbRefresh";
			this.lbRefresh.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbRefresh.RightToLeft")));
			this.lbRefresh.Size = ((System.Drawing.Size)(resources.GetObject("lbRefresh.Size")));
			this.lbRefresh.TabIndex = ((int)(resources.GetObject("lbRefresh.TabIndex")));
			this.lbRefresh.Text = resources.GetString("lbRefresh.Text");
			this.lbRefresh.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbRefresh.TextAlign")));
			this.lbRefresh.Visible = ((bool)(resources.GetObject("lbRefresh.Visible")));
			this.lbRefresh.Click += new System.EventHandler(this.lbRefresh_Click);
			this.lbRefresh.MouseEnter += new System.EventHandler(this.lbShareFolder_MouseEnter);
			this.lbRefresh.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbShareFolder_MouseMove);
			this.lbRefresh.MouseLeave += new System.EventHandler(this.lbShareFolder_MouseLeave);
			// 
			// lbUpgrade
			// 
			this.lbUpgrade.AccessibleDescription = resources.GetString("lbUpgrade.AccessibleDescription");
			this.lbUpgrade.AccessibleName = resources.GetString("lbUpgrade.AccessibleName");
			this.lbUpgrade.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbUpgrade.Anchor")));
			this.lbUpgrade.AutoSize = ((bool)(resources.GetObject("lbUpgrade.AutoSize")));
			this.lbUpgrade.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lbUpgrade.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbUpgrade.Dock")));
			this.lbUpgrade.Enabled = ((bool)(resources.GetObject("lbUpgrade.Enabled")));
			this.lbUpgrade.Font = ((System.Drawing.Font)(resources.GetObject("lbUpgrade.Font")));
			this.lbUpgrade.Image = ((System.Drawing.Image)(resources.GetObject("lbUpgrade.Image")));
			this.lbUpgrade.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbUpgrade.ImageAlign")));
			this.lbUpgrade.ImageIndex = ((int)(resources.GetObject("lbUpgrade.ImageIndex")));
			this.lbUpgrade.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbUpgrade.ImeMode")));
			this.lbUpgrade.Location = ((System.Drawing.Point)(resources.GetObject("lbUpgrade.Location")));
			this.lbUpgrade.Name = "lbUpgrade";
			this.lbUpgrade.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbUpgrade.RightToLeft")));
			this.lbUpgrade.Size = ((System.Drawing.Size)(resources.GetObject("lbUpgrade.Size")));
			this.lbUpgrade.TabIndex = ((int)(resources.GetObject("lbUpgrade.TabIndex")));
			this.lbUpgrade.Text = resources.GetString("lbUpgrade.Text");
			this.lbUpgrade.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbUpgrade.TextAlign")));
			this.lbUpgrade.Visible = ((bool)(resources.GetObject("lbUpgrade.Visible")));
			this.lbUpgrade.Click += new System.EventHandler(this.lbUpgrade_Click);
			this.lbUpgrade.MouseEnter += new System.EventHandler(this.lbShareFolder_MouseEnter);
			this.lbUpgrade.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbShareFolder_MouseMove);
			this.lbUpgrade.MouseLeave += new System.EventHandler(this.lbShareFolder_MouseLeave);
			// 
			// lbBackup
			// 
			this.lbBackup.AccessibleDescription = resources.GetString("lbBackup.AccessibleDescription");
			this.lbBackup.AccessibleName = resources.GetString("lbBackup.AccessibleName");
			this.lbBackup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbBackup.Anchor")));
			this.lbBackup.AutoSize = ((bool)(resources.GetObject("lbBackup.AutoSize")));
			this.lbBackup.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lbBackup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbBackup.Dock")));
			this.lbBackup.Enabled = ((bool)(resources.GetObject("lbBackup.Enabled")));
			this.lbBackup.Font = ((System.Drawing.Font)(resources.GetObject("lbBackup.Font")));
			this.lbBackup.Image = ((System.Drawing.Image)(resources.GetObject("lbBackup.Image")));
			this.lbBackup.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbBackup.ImageAlign")));
			this.lbBackup.ImageIndex = ((int)(resources.GetObject("lbBackup.ImageIndex")));
			this.lbBackup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbBackup.ImeMode")));
			this.lbBackup.Location = ((System.Drawing.Point)(resources.GetObject("lbBackup.Location")));
			this.lbBackup.Name = "lbBackup";
			this.lbBackup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbBackup.RightToLeft")));
			this.lbBackup.Size = ((System.Drawing.Size)(resources.GetObject("lbBackup.Size")));
			this.lbBackup.TabIndex = ((int)(resources.GetObject("lbBackup.TabIndex")));
			this.lbBackup.Text = resources.GetString("lbBackup.Text");
			this.lbBackup.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbBackup.TextAlign")));
			this.lbBackup.Visible = ((bool)(resources.GetObject("lbBackup.Visible")));
			this.lbBackup.Click += new System.EventHandler(this.lbBackup_Click);
			this.lbBackup.MouseEnter += new System.EventHandler(this.lbShareFolder_MouseEnter);
			this.lbBackup.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbShareFolder_MouseMove);
			this.lbBackup.MouseLeave += new System.EventHandler(this.lbShareFolder_MouseLeave);
			// 
			// lbRecover
			// 
			this.lbRecover.AccessibleDescription = resources.GetString("lbRecover.AccessibleDescription");
			this.lbRecover.AccessibleName = resources.GetString("lbRecover.AccessibleName");
			this.lbRecover.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbRecover.Anchor")));
			this.lbRecover.AutoSize = ((bool)(resources.GetObject("lbRecover.AutoSize")));
			this.lbRecover.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lbRecover.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbRecover.Dock")));
			this.lbRecover.Enabled = ((bool)(resources.GetObject("lbRecover.Enabled")));
			this.lbRecover.Font = ((System.Drawing.Font)(resources.GetObject("lbRecover.Font")));
			this.lbRecover.Image = ((System.Drawing.Image)(resources.GetObject("lbRecover.Image")));
			this.lbRecover.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbRecover.ImageAlign")));
			this.lbRecover.ImageIndex = ((int)(resources.GetObject("lbRecover.ImageIndex")));
			this.lbRecover.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbRecover.ImeMode")));
			this.lbRecover.Location = ((System.Drawing.Point)(resources.GetObject("lbRecover.Location")));
			this.lbRecover.Name = "lbRecover";
			this.lbRecover.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbRecover.RightToLeft")));
			this.lbRecover.Size = ((System.Drawing.Size)(resources.GetObject("lbRecover.Size")));
			this.lbRecover.TabIndex = ((int)(resources.GetObject("lbRecover.TabIndex")));
			this.lbRecover.Text = resources.GetString("lbRecover.Text");
			this.lbRecover.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbRecover.TextAlign")));
			this.lbRecover.Visible = ((bool)(resources.GetObject("lbRecover.Visible")));
			this.lbRecover.Click += new System.EventHandler(this.sosbtnRecover_Click);
			this.lbRecover.MouseEnter += new System.EventHandler(this.lbShareFolder_MouseEnter);
			this.lbRecover.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbShareFolder_MouseMove);
			this.lbRecover.MouseLeave += new System.EventHandler(this.lbShareFolder_MouseLeave);
			// 
			// gbOther
			// 
			this.gbOther.AccessibleDescription = resources.GetString("gbOther.AccessibleDescription");
			this.gbOther.AccessibleName = resources.GetString("gbOther.AccessibleName");
			this.gbOther.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbOther.Anchor")));
			this.gbOther.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbOther.Dock")));
			this.gbOther.Enabled = ((bool)(resources.GetObject("gbOther.Enabled")));
			this.gbOther.ExpandedHeight = 127;
			this.gbOther.Font = ((System.Drawing.Font)(resources.GetObject("gbOther.Font")));
			this.gbOther.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbOther.ImeMode")));
			this.gbOther.Items.AddRange(new System.Windows.Forms.Control[] {
																			   this.lbSystemName});
			this.gbOther.Location = ((System.Drawing.Point)(resources.GetObject("gbOther.Location")));
			this.gbOther.Name = "gbOther";
			this.gbOther.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbOther.RightToLeft")));
			this.gbOther.Size = ((System.Drawing.Size)(resources.GetObject("gbOther.Size")));
			this.gbOther.TabIndex = ((int)(resources.GetObject("gbOther.TabIndex")));
			this.gbOther.Text = resources.GetString("gbOther.Text");
			this.gbOther.Visible = ((bool)(resources.GetObject("gbOther.Visible")));
			this.gbOther.StateChanged += new XPExplorerBar.ExpandoEventHandler(this.gbOther_StateChanged);
			// 
			// lbSystemName
			// 
			this.lbSystemName.AccessibleDescription = resources.GetString("lbSystemName.AccessibleDescription");
			this.lbSystemName.AccessibleName = resources.GetString("lbSystemName.AccessibleName");
			this.lbSystemName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSystemName.Anchor")));
			this.lbSystemName.AutoSize = ((bool)(resources.GetObject("lbSystemName.AutoSize")));
			this.lbSystemName.BackColor = System.Drawing.Color.Transparent;
			this.lbSystemName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSystemName.Dock")));
			this.lbSystemName.Enabled = ((bool)(resources.GetObject("lbSystemName.Enabled")));
			this.lbSystemName.Font = ((System.Drawing.Font)(resources.GetObject("lbSystemName.Font")));
			this.lbSystemName.Image = ((System.Drawing.Image)(resources.GetObject("lbSystemName.Image")));
			this.lbSystemName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSystemName.ImageAlign")));
			this.lbSystemName.ImageIndex = ((int)(resources.GetObject("lbSystemName.ImageIndex")));
			this.lbSystemName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSystemName.ImeMode")));
			this.lbSystemName.Location = ((System.Drawing.Point)(resources.GetObject("lbSystemName.Location")));
			this.lbSystemName.Name = "lbSystemName";
			this.lbSystemName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSystemName.RightToLeft")));
			this.lbSystemName.Size = ((System.Drawing.Size)(resources.GetObject("lbSystemName.Size")));
			this.lbSystemName.TabIndex = ((int)(resources.GetObject("lbSystemName.TabIndex")));
			this.lbSystemName.Text = resources.GetString("lbSystemName.Text");
			this.lbSystemName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSystemName.TextAlign")));
			this.lbSystemName.Visible = ((bool)(resources.GetObject("lbSystemName.Visible")));
			// 
			// gbDetails
			// 
			this.gbDetails.AccessibleDescription = resources.GetString("gbDetails.AccessibleDescription");
			this.gbDetails.AccessibleName = resources.GetString("gbDetails.AccessibleName");
			this.gbDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbDetails.Anchor")));
			this.gbDetails.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbDetails.Dock")));
			this.gbDetails.Enabled = ((bool)(resources.GetObject("gbDetails.Enabled")));
			this.gbDetails.ExpandedHeight = 147;
			this.gbDetails.Font = ((System.Drawing.Font)(resources.GetObject("gbDetails.Font")));
			this.gbDetails.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbDetails.ImeMode")));
			this.gbDetails.Items.AddRange(new System.Windows.Forms.Control[] {
																				 this.lbCurrentUser,
																				 this.lbDateExpiration,
																				 this.lbAvSpace,
																				 this.lbUseSpace,
																				 this.lbAvailableSpace,
																				 this.lbUsedSpace});
			this.gbDetails.Location = ((System.Drawing.Point)(resources.GetObject("gbDetails.Location")));
			this.gbDetails.Name = "gbDetails";
			this.gbDetails.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbDetails.RightToLeft")));
			this.gbDetails.Size = ((System.Drawing.Size)(resources.GetObject("gbDetails.Size")));
			this.gbDetails.TabIndex = ((int)(resources.GetObject("gbDetails.TabIndex")));
			this.gbDetails.Text = resources.GetString("gbDetails.Text");
			this.gbDetails.Visible = ((bool)(resources.GetObject("gbDetails.Visible")));
			// 
			// lbCurrentUser
			// 
			this.lbCurrentUser.AccessibleDescription = resources.GetString("lbCurrentUser.AccessibleDescription");
			this.lbCurrentUser.AccessibleName = resources.GetString("lbCurrentUser.AccessibleName");
			this.lbCurrentUser.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbCurrentUser.Anchor")));
			this.lbCurrentUser.AutoSize = ((bool)(resources.GetObject("lbCurrentUser.AutoSize")));
			this.lbCurrentUser.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbCurrentUser.Dock")));
			this.lbCurrentUser.Enabled = ((bool)(resources.GetObject("lbCurrentUser.Enabled")));
			this.lbCurrentUser.Font = ((System.Drawing.Font)(resources.GetObject("lbCurrentUser.Font")));
			this.lbCurrentUser.Image = ((System.Drawing.Image)(resources.GetObject("lbCurrentUser.Image")));
			this.lbCurrentUser.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbCurrentUser.ImageAlign")));
			this.lbCurrentUser.ImageIndex = ((int)(resources.GetObject("lbCurrentUser.ImageIndex")));
			this.lbCurrentUser.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbCurrentUser.ImeMode")));
			this.lbCurrentUser.Location = ((System.Drawing.Point)(resources.GetObject("lbCurrentUser.Location")));
			this.lbCurrentUser.Name = "lbCurrentUser";
			this.lbCurrentUser.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbCurrentUser.RightToLeft")));
			this.lbCurrentUser.Size = ((System.Drawing.Size)(resources.GetObject("lbCurrentUser.Size")));
			this.lbCurrentUser.TabIndex = ((int)(resources.GetObject("lbCurrentUser.TabIndex")));
			this.lbCurrentUser.Text = resources.GetString("lbCurrentUser.Text");
			this.lbCurrentUser.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbCurrentUser.TextAlign")));
			this.lbCurrentUser.Visible = ((bool)(resources.GetObject("lbCurrentUser.Visible")));
			// 
			// lbDateExpiration
			// 
			this.lbDateExpiration.AccessibleDescription = resources.GetString("lbDateExpiration.AccessibleDescription");
			this.lbDateExpiration.AccessibleName = resources.GetString("lbDateExpiration.AccessibleName");
			this.lbDateExpiration.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDateExpiration.Anchor")));
			this.lbDateExpiration.AutoSize = ((bool)(resources.GetObject("lbDateExpiration.AutoSize")));
			this.lbDateExpiration.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDateExpiration.Dock")));
			this.lbDateExpiration.Enabled = ((bool)(resources.GetObject("lbDateExpiration.Enabled")));
			this.lbDateExpiration.Font = ((System.Drawing.Font)(resources.GetObject("lbDateExpiration.Font")));
			this.lbDateExpiration.Image = ((System.Drawing.Image)(resources.GetObject("lbDateExpiration.Image")));
			this.lbDateExpiration.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDateExpiration.ImageAlign")));
			this.lbDateExpiration.ImageIndex = ((int)(resources.GetObject("lbDateExpiration.ImageIndex")));
			this.lbDateExpiration.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDateExpiration.ImeMode")));
			this.lbDateExpiration.Location = ((System.Drawing.Point)(resources.GetObject("lbDateExpiration.Location")));
			this.lbDateExpiration.Name = "lbDateExpiration";
			this.lbDateExpiration.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDateExpiration.RightToLeft")));
			this.lbDateExpiration.Size = ((System.Drawing.Size)(resources.GetObject("lbDateExpiration.Size")));
			this.lbDateExpiration.TabIndex = ((int)(resources.GetObject("lbDateExpiration.TabIndex")));
			this.lbDateExpiration.Text = resources.GetString("lbDateExpiration.Text");
			this.lbDateExpiration.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDateExpiration.TextAlign")));
			this.lbDateExpiration.Visible = ((bool)(resources.GetObject("lbDateExpiration.Visible")));
			// 
			// lbAvSpace
			// 
			this.lbAvSpace.AccessibleDescription = resources.GetString("lbAvSpace.AccessibleDescription");
			this.lbAvSpace.AccessibleName = resources.GetString("lbAvSpace.AccessibleName");
			this.lbAvSpace.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbAvSpace.Anchor")));
			this.lbAvSpace.AutoSize = ((bool)(resources.GetObject("lbAvSpace.AutoSize")));
			this.lbAvSpace.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbAvSpace.Dock")));
			this.lbAvSpace.Enabled = ((bool)(resources.GetObject("lbAvSpace.Enabled")));
			this.lbAvSpace.Font = ((System.Drawing.Font)(resources.GetObject("lbAvSpace.Font")));
			this.lbAvSpace.Image = ((System.Drawing.Image)(resources.GetObject("lbAvSpace.Image")));
			this.lbAvSpace.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbAvSpace.ImageAlign")));
			this.lbAvSpace.ImageIndex = ((int)(resources.GetObject("lbAvSpace.ImageIndex")));
			this.lbAvSpace.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbAvSpace.ImeMode")));
			this.lbAvSpace.Location = ((System.Drawing.Point)(resources.GetObject("lbAvSpace.Location")));
			this.lbAvSpace.Name = "lbAvSpace";
			this.lbAvSpace.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbAvSpace.RightToLeft")));
			this.lbAvSpace.Size = ((System.Drawing.Size)(resources.GetObject("lbAvSpace.Size")));
			this.lbAvSpace.TabIndex = ((int)(resources.GetObject("lbAvSpace.TabIndex")));
			this.lbAvSpace.Text = resources.GetString("lbAvSpace.Text");
			this.lbAvSpace.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbAvSpace.TextAlign")));
			this.lbAvSpace.Visible = ((bool)(resources.GetObject("lbAvSpace.Visible")));
			// 
			// lbUseSpace
			// 
			this.lbUseSpace.AccessibleDescription = resources.GetString("lbUseSpace.AccessibleDescription");
			this.lbUseSpace.AccessibleName = resources.GetString("lbUseSpace.AccessibleName");
			this.lbUseSpace.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbUseSpace.Anchor")));
			this.lbUseSpace.AutoSize = ((bool)(resources.GetObject("lbUseSpace.AutoSize")));
			this.lbUseSpace.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbUseSpace.Dock")));
			this.lbUseSpace.Enabled = ((bool)(resources.GetObject("lbUseSpace.Enabled")));
			this.lbUseSpace.Font = ((System.Drawing.Font)(resources.GetObject("lbUseSpace.Font")));
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();
			this.InitializeComponentPart6();
			this.InitializeComponentPart7();
		}

        #endregion
	}
}
