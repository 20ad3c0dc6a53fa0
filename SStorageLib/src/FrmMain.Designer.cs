using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DorbeVex.UI;
using CyveTix;

namespace SStorageLib
{
    partial class FrmMain
    {
        IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.tcBackupModeExtra = new DorbeVex.UI.SOSTabControl();
            this.tpDrag = new System.Windows.Forms.TabPage();
            this.ucBackupList = new SStorageLib.Controls.BackupList();
            this.tpExplorer = new System.Windows.Forms.TabPage();
            this.pnlExploreCompContainer = new System.Windows.Forms.Panel();
            this.pnlExploreCompControl = new System.Windows.Forms.Panel();
            this.btnApplyProtected = new System.Windows.Forms.Button();
            this.tpSearch = new System.Windows.Forms.TabPage();
            this.chbSearchedSelecAll = new System.Windows.Forms.CheckBox();
            this.btnProtectSearched = new System.Windows.Forms.Button();
            this.btnSearchFiles = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.cmbExtensions = new DorbeVex.UI.SilentComboBox();
            this.txtPathForSearch = new DorbeVex.UI.SilentTextBox();
            this.lbFileExstension = new System.Windows.Forms.Label();
            this.lbPathForSearch = new System.Windows.Forms.Label();
            this.lvSearchedFiles = new System.Windows.Forms.ListView();
            this.chEmpty = new System.Windows.Forms.ColumnHeader();
            this.chName_SF = new System.Windows.Forms.ColumnHeader();
            this.chSize_SF = new System.Windows.Forms.ColumnHeader();
            this.chType_SF = new System.Windows.Forms.ColumnHeader();
            this.chDate_SF = new System.Windows.Forms.ColumnHeader();
            this.tpOptions = new System.Windows.Forms.TabPage();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.mi_tools = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_tools_backup = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_tools_refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_tools_PMU = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_tools_wizard = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_tools_language = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_tools_language_english = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_tools_language_german = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_tools_language_french = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_tools_language_russian = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_account = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_account_switch = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_account_upgrade = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_help = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_help_online = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_help_updates = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_help_about = new System.Windows.Forms.ToolStripMenuItem();
            this.pnInfoPanel = new System.Windows.Forms.Panel();
            this.lbInfo = new System.Windows.Forms.Label();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.tabControlClassic = new DorbeVex.UI.SOSTabControl();
            this.tabOnlineStorage = new System.Windows.Forms.TabPage();
            this.pnlOnlineStorageCenter = new System.Windows.Forms.Panel();
            this.pnlOnlineStorageRight = new System.Windows.Forms.Panel();
            this.pnlExpandos = new System.Windows.Forms.Panel();
            this.gbAccountDetails = new DorbeVex.UI.Expando();
            this.lbCurrentUser = new System.Windows.Forms.Label();
            this.lbDateExpiration = new System.Windows.Forms.Label();
            this.lbAvSpace = new System.Windows.Forms.Label();
            this.lbUseSpace = new System.Windows.Forms.Label();
            this.lbAvailableSpace = new System.Windows.Forms.Label();
            this.lbUsedSpace = new System.Windows.Forms.Label();
            this.pnlSpace2 = new System.Windows.Forms.Panel();
            this.gbOtherSystems = new DorbeVex.UI.Expando();
            this.lbSystemName = new System.Windows.Forms.Label();
            this.pnlSpace1 = new System.Windows.Forms.Panel();
            this.gbOnlineTasks = new DorbeVex.UI.Expando();
            this.linkLblDelete = new System.Windows.Forms.LinkLabel();
            this.linkLblRefresh = new System.Windows.Forms.LinkLabel();
            this.linkLblUpgrade = new System.Windows.Forms.LinkLabel();
            this.linkLblBackup = new System.Windows.Forms.LinkLabel();
            this.linkLblRecover = new System.Windows.Forms.LinkLabel();
            this.picUpgrade = new System.Windows.Forms.PictureBox();
            this.picRecover = new System.Windows.Forms.PictureBox();
            this.picBackup = new System.Windows.Forms.PictureBox();
            this.picRefresh = new System.Windows.Forms.PictureBox();
            this.picDelete = new System.Windows.Forms.PictureBox();
            this.lblRefreshProgress = new System.Windows.Forms.Label();
            this.lblOnlineStorageHideRightPanel = new System.Windows.Forms.Label();
            this.ilShowHide = new System.Windows.Forms.ImageList(this.components);
            this.toolBarOnlineStorage = new System.Windows.Forms.ToolStrip();
            this.barBtnBack = new System.Windows.Forms.ToolStripButton();
            this.barBtnForward = new System.Windows.Forms.ToolStripButton();
            this.barBtnLevelUp = new System.Windows.Forms.ToolStripButton();
            this.barBtnSearch = new System.Windows.Forms.ToolStripButton();
            this.barBtnFolders = new System.Windows.Forms.ToolStripButton();
            this.barBtnView = new System.Windows.Forms.ToolStripSplitButton();
            this.barBtnViewDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.barBtnViewIcons = new System.Windows.Forms.ToolStripMenuItem();
            this.barBtnViewList = new System.Windows.Forms.ToolStripMenuItem();
            this.barBtnBackup = new System.Windows.Forms.ToolStripButton();
            this.barBtnRecover = new System.Windows.Forms.ToolStripButton();
            this.barBtnUpgrade = new System.Windows.Forms.ToolStripButton();
            this.barBtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.barBtnDelete = new System.Windows.Forms.ToolStripButton();
            this.tabBackup = new System.Windows.Forms.TabPage();
            this.splitterBackupMode = new System.Windows.Forms.Splitter();
            this.gbSchedule = new System.Windows.Forms.GroupBox();
            this.pnlSchedulerActions = new System.Windows.Forms.Panel();
            this.btnBackupNow = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.ucOnlineBackupSheduler = new CyveTix.OnlineBackupSheduler();
            this.lbDescription2 = new System.Windows.Forms.Label();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.toolStripLableAccountName = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelAccountSize = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelUserSpace = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelInformation = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbFullBackup = new System.Windows.Forms.Label();
            this.lbShareFolder = new System.Windows.Forms.Label();
            this.tcBackupModeExtra.SuspendLayout();
            this.tpDrag.SuspendLayout();
            this.tpExplorer.SuspendLayout();
            this.pnlExploreCompControl.SuspendLayout();
            this.tpSearch.SuspendLayout();
            this.mainMenu.SuspendLayout();
            this.pnInfoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.tabControlClassic.SuspendLayout();
            this.tabOnlineStorage.SuspendLayout();
            this.pnlOnlineStorageRight.SuspendLayout();
            this.pnlExpandos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbAccountDetails)).BeginInit();
            this.gbAccountDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbOtherSystems)).BeginInit();
            this.gbOtherSystems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbOnlineTasks)).BeginInit();
            this.gbOnlineTasks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUpgrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRecover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBackup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRefresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDelete)).BeginInit();
            this.toolBarOnlineStorage.SuspendLayout();
            this.tabBackup.SuspendLayout();
            this.gbSchedule.SuspendLayout();
            this.pnlSchedulerActions.SuspendLayout();
            this.statusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcBackupModeExtra
            // 
            this.tcBackupModeExtra.BackgroundColor = System.Drawing.Color.Transparent;
            this.tcBackupModeExtra.Controls.Add(this.tpDrag);
            this.tcBackupModeExtra.Controls.Add(this.tpExplorer);
            this.tcBackupModeExtra.Controls.Add(this.tpSearch);
            resources.ApplyResources(this.tcBackupModeExtra, "tcBackupModeExtra");
            this.tcBackupModeExtra.FontColor = System.Drawing.SystemColors.ControlText;
            this.tcBackupModeExtra.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tcBackupModeExtra.Name = "tcBackupModeExtra";
            this.tcBackupModeExtra.PagesBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tcBackupModeExtra.SelectedIndex = 0;
            this.tcBackupModeExtra.SelectedPage = this.tpSearch;
            this.tcBackupModeExtra.SelectedTabFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.tcBackupModeExtra.SelectedTabForeColor = System.Drawing.Color.Navy;
            this.tcBackupModeExtra.MouseLeave += new System.EventHandler(this.lbHideShow_MouseLeave);
            this.tcBackupModeExtra.SelectedIndexChanged += new System.EventHandler(this.Handler_tcBackupModeExtra_SelectedIndexChanged);
            // 
            // tpDrag
            // 
            this.tpDrag.BackColor = System.Drawing.Color.Transparent;
            this.tpDrag.Controls.Add(this.ucBackupList);
            resources.ApplyResources(this.tpDrag, "tpDrag");
            this.tpDrag.Name = "tpDrag";
            // 
            // ucBackupList
            // 
            resources.ApplyResources(this.ucBackupList, "ucBackupList");
            this.ucBackupList.Name = "ucBackupList";
            this.ucBackupList.RemoteProtectManager = null;
            // 
            // tpExplorer
            // 
            this.tpExplorer.BackColor = System.Drawing.Color.Transparent;
            this.tpExplorer.Controls.Add(this.pnlExploreCompContainer);
            this.tpExplorer.Controls.Add(this.pnlExploreCompControl);
            resources.ApplyResources(this.tpExplorer, "tpExplorer");
            this.tpExplorer.Name = "tpExplorer";
            // 
            // pnlExploreCompContainer
            // 
            this.pnlExploreCompContainer.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pnlExploreCompContainer, "pnlExploreCompContainer");
            this.pnlExploreCompContainer.Name = "pnlExploreCompContainer";
            // 
            // pnlExploreCompControl
            // 
            this.pnlExploreCompControl.BackColor = System.Drawing.Color.Transparent;
            this.pnlExploreCompControl.Controls.Add(this.btnApplyProtected);
            resources.ApplyResources(this.pnlExploreCompControl, "pnlExploreCompControl");
            this.pnlExploreCompControl.Name = "pnlExploreCompControl";
            // 
            // btnApplyProtected
            // 
            resources.ApplyResources(this.btnApplyProtected, "btnApplyProtected");
            this.btnApplyProtected.Name = "btnApplyProtected";
            this.btnApplyProtected.Click += new System.EventHandler(this.btnApplyProtected_Click);
            // 
            // tpSearch
            // 
            this.tpSearch.BackColor = System.Drawing.Color.Transparent;
            this.tpSearch.Controls.Add(this.chbSearchedSelecAll);
            this.tpSearch.Controls.Add(this.btnProtectSearched);
            this.tpSearch.Controls.Add(this.btnSearchFiles);
            this.tpSearch.Controls.Add(this.btnBrowse);
            this.tpSearch.Controls.Add(this.cmbExtensions);
            this.tpSearch.Controls.Add(this.txtPathForSearch);
            this.tpSearch.Controls.Add(this.lbFileExstension);
            this.tpSearch.Controls.Add(this.lbPathForSearch);
            this.tpSearch.Controls.Add(this.lvSearchedFiles);
            resources.ApplyResources(this.tpSearch, "tpSearch");
            this.tpSearch.Name = "tpSearch";
            // 
            // chbSearchedSelecAll
            // 
            resources.ApplyResources(this.chbSearchedSelecAll, "chbSearchedSelecAll");
            this.chbSearchedSelecAll.Name = "chbSearchedSelecAll";
            this.chbSearchedSelecAll.Click += new System.EventHandler(this.chbSearchedSelecAll_Click);
            // 
            // btnProtectSearched
            // 
            resources.ApplyResources(this.btnProtectSearched, "btnProtectSearched");
            this.btnProtectSearched.Name = "btnProtectSearched";
            this.btnProtectSearched.Click += new System.EventHandler(this.Handler_btnProtectSearched_Click);
            // 
            // btnSearchFiles
            // 
            resources.ApplyResources(this.btnSearchFiles, "btnSearchFiles");
            this.btnSearchFiles.BackColor = System.Drawing.Color.Transparent;
            this.btnSearchFiles.Name = "btnSearchFiles";
            this.btnSearchFiles.UseVisualStyleBackColor = false;
            this.btnSearchFiles.Click += new System.EventHandler(this.Handler_btnSearchFiles_Click);
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.BackColor = System.Drawing.Color.Transparent;
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.Click += new System.EventHandler(this.Handler_btnBrowse_Click);
            // 
            // cmbExtensions
            // 
            resources.ApplyResources(this.cmbExtensions, "cmbExtensions");
            this.cmbExtensions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExtensions.Name = "cmbExtensions";
            // 
            // txtPathForSearch
            // 
            resources.ApplyResources(this.txtPathForSearch, "txtPathForSearch");
            this.txtPathForSearch.Name = "txtPathForSearch";
            // 
            // lbFileExstension
            // 
            resources.ApplyResources(this.lbFileExstension, "lbFileExstension");
            this.lbFileExstension.Name = "lbFileExstension";
            // 
            // lbPathForSearch
            // 
            resources.ApplyResources(this.lbPathForSearch, "lbPathForSearch");
            this.lbPathForSearch.Name = "lbPathForSearch";
            // 
            // lvSearchedFiles
            // 
            resources.ApplyResources(this.lvSearchedFiles, "lvSearchedFiles");
            this.lvSearchedFiles.CheckBoxes = true;
            this.lvSearchedFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chEmpty,
            this.chName_SF,
            this.chSize_SF,
            this.chType_SF,
            this.chDate_SF});
            this.lvSearchedFiles.GridLines = true;
            this.lvSearchedFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvSearchedFiles.Name = "lvSearchedFiles";
            this.lvSearchedFiles.UseCompatibleStateImageBehavior = false;
            this.lvSearchedFiles.View = System.Windows.Forms.View.Details;
            this.lvSearchedFiles.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvSearchedFiles_ItemCheck);
            // 
            // chEmpty
            // 
            resources.ApplyResources(this.chEmpty, "chEmpty");
            // 
            // chName_SF
            // 
            resources.ApplyResources(this.chName_SF, "chName_SF");
            // 
            // chSize_SF
            // 
            resources.ApplyResources(this.chSize_SF, "chSize_SF");
            // 
            // chType_SF
            // 
            resources.ApplyResources(this.chType_SF, "chType_SF");
            // 
            // chDate_SF
            // 
            resources.ApplyResources(this.chDate_SF, "chDate_SF");
            // 
            // tpOptions
            // 
            resources.ApplyResources(this.tpOptions, "tpOptions");
            this.tpOptions.Name = "tpOptions";
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_tools,
            this.mi_account,
            this.mi_help});
            resources.ApplyResources(this.mainMenu, "mainMenu");
            this.mainMenu.Name = "mainMenu";
            // 
            // mi_tools
            // 
            this.mi_tools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_tools_backup,
            this.mi_tools_refresh,
            this.mi_tools_PMU,
            this.mi_tools_wizard,
            this.mi_tools_language});
            this.mi_tools.Name = "mi_tools";
            resources.ApplyResources(this.mi_tools, "mi_tools");
            // 
            // mi_tools_backup
            // 
            this.mi_tools_backup.Name = "mi_tools_backup";
            resources.ApplyResources(this.mi_tools_backup, "mi_tools_backup");
            this.mi_tools_backup.Click += new System.EventHandler(this.Handler_barBtnBackup_Click);
            // 
            // mi_tools_refresh
            // 
            this.mi_tools_refresh.Name = "mi_tools_refresh";
            resources.ApplyResources(this.mi_tools_refresh, "mi_tools_refresh");
            this.mi_tools_refresh.Click += new System.EventHandler(this.Handler_Refresh_Click);
            // 
            // mi_tools_PMU
            // 
            this.mi_tools_PMU.Name = "mi_tools_PMU";
            resources.ApplyResources(this.mi_tools_PMU, "mi_tools_PMU");
            this.mi_tools_PMU.Click += new System.EventHandler(this.miLaunchPMU_Click);
            // 
            // mi_tools_wizard
            // 
            this.mi_tools_wizard.Name = "mi_tools_wizard";
            resources.ApplyResources(this.mi_tools_wizard, "mi_tools_wizard");
            this.mi_tools_wizard.Click += new System.EventHandler(this.miWizard_Click);
            // 
            // mi_tools_language
            // 
            this.mi_tools_language.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_tools_language_english,
            this.mi_tools_language_german,
            this.mi_tools_language_french,
            this.mi_tools_language_russian});
            this.mi_tools_language.Name = "mi_tools_language";
            resources.ApplyResources(this.mi_tools_language, "mi_tools_language");
            // 
            // mi_tools_language_english
            // 
            this.mi_tools_language_english.Name = "mi_tools_language_english";
            resources.ApplyResources(this.mi_tools_language_english, "mi_tools_language_english");
            // 
            // mi_tools_language_german
            // 
            this.mi_tools_language_german.Name = "mi_tools_language_german";
            resources.ApplyResources(this.mi_tools_language_german, "mi_tools_language_german");
            // 
            // mi_tools_language_french
            // 
            this.mi_tools_language_french.Name = "mi_tools_language_french";
            resources.ApplyResources(this.mi_tools_language_french, "mi_tools_language_french");
            // 
            // mi_tools_language_russian
            // 
            this.mi_tools_language_russian.Name = "mi_tools_language_russian";
            resources.ApplyResources(this.mi_tools_language_russian, "mi_tools_language_russian");
            // 
            // mi_account
            // 
            this.mi_account.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_account_switch,
            this.mi_account_upgrade});
            this.mi_account.Name = "mi_account";
            resources.ApplyResources(this.mi_account, "mi_account");
            // 
            // mi_account_switch
            // 
            this.mi_account_switch.Name = "mi_account_switch";
            resources.ApplyResources(this.mi_account_switch, "mi_account_switch");
            this.mi_account_switch.Click += new System.EventHandler(this.miSwitchUserAccount_Click);
            // 
            // mi_account_upgrade
            // 
            this.mi_account_upgrade.Name = "mi_account_upgrade";
            resources.ApplyResources(this.mi_account_upgrade, "mi_account_upgrade");
            this.mi_account_upgrade.Click += new System.EventHandler(this.Handler_lbUpgrade_Click);
            // 
            // mi_help
            // 
            this.mi_help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_help_online,
            this.mi_help_updates,
            this.mi_help_about});
            this.mi_help.Name = "mi_help";
            resources.ApplyResources(this.mi_help, "mi_help");
            // 
            // mi_help_online
            // 
            this.mi_help_online.Name = "mi_help_online";
            resources.ApplyResources(this.mi_help_online, "mi_help_online");
            this.mi_help_online.Click += new System.EventHandler(this.miSupport_Click);
            // 
            // mi_help_updates
            // 
            this.mi_help_updates.Name = "mi_help_updates";
            resources.ApplyResources(this.mi_help_updates, "mi_help_updates");
            this.mi_help_updates.Click += new System.EventHandler(this.miUpdateApplication_Click);
            // 
            // mi_help_about
            // 
            this.mi_help_about.Name = "mi_help_about";
            resources.ApplyResources(this.mi_help_about, "mi_help_about");
            this.mi_help_about.Click += new System.EventHandler(this.miHelp_About_Click);
            // 
            // pnInfoPanel
            // 
            this.pnInfoPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(230)))), ((int)(((byte)(254)))));
            this.pnInfoPanel.Controls.Add(this.lbInfo);
            this.pnInfoPanel.Controls.Add(this.pbLogo);
            resources.ApplyResources(this.pnInfoPanel, "pnInfoPanel");
            this.pnInfoPanel.Name = "pnInfoPanel";
            // 
            // lbInfo
            // 
            this.lbInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(230)))), ((int)(((byte)(254)))));
            resources.ApplyResources(this.lbInfo, "lbInfo");
            this.lbInfo.Name = "lbInfo";
            // 
            // pbLogo
            // 
            resources.ApplyResources(this.pbLogo, "pbLogo");
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.TabStop = false;
            // 
            // tabControlClassic
            // 
            this.tabControlClassic.BackgroundColor = System.Drawing.Color.Empty;
            this.tabControlClassic.Controls.Add(this.tabOnlineStorage);
            this.tabControlClassic.Controls.Add(this.tabBackup);
            resources.ApplyResources(this.tabControlClassic, "tabControlClassic");
            this.tabControlClassic.FontColor = System.Drawing.SystemColors.ControlText;
            this.tabControlClassic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabControlClassic.HotTrack = true;
            this.tabControlClassic.Name = "tabControlClassic";
            this.tabControlClassic.PagesBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabControlClassic.SelectedIndex = 0;
            this.tabControlClassic.SelectedPage = this.tabOnlineStorage;
            this.tabControlClassic.SelectedTabFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.tabControlClassic.SelectedTabForeColor = System.Drawing.Color.Navy;
            this.tabControlClassic.SelectedIndexChanged += new System.EventHandler(this.tabControlClassic_SelectedIndexChanged);
            // 
            // tabOnlineStorage
            // 
            this.tabOnlineStorage.BackColor = System.Drawing.Color.Transparent;
            this.tabOnlineStorage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabOnlineStorage.Controls.Add(this.pnlOnlineStorageCenter);
            this.tabOnlineStorage.Controls.Add(this.pnlOnlineStorageRight);
            this.tabOnlineStorage.Controls.Add(this.toolBarOnlineStorage);
            resources.ApplyResources(this.tabOnlineStorage, "tabOnlineStorage");
            this.tabOnlineStorage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabOnlineStorage.Name = "tabOnlineStorage";
            // 
            // pnlOnlineStorageCenter
            // 
            resources.ApplyResources(this.pnlOnlineStorageCenter, "pnlOnlineStorageCenter");
            this.pnlOnlineStorageCenter.Name = "pnlOnlineStorageCenter";
            // 
            // pnlOnlineStorageRight
            // 
            this.pnlOnlineStorageRight.BackColor = System.Drawing.Color.Transparent;
            this.pnlOnlineStorageRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlOnlineStorageRight.Controls.Add(this.pnlExpandos);
            this.pnlOnlineStorageRight.Controls.Add(this.lblOnlineStorageHideRightPanel);
            resources.ApplyResources(this.pnlOnlineStorageRight, "pnlOnlineStorageRight");
            this.pnlOnlineStorageRight.Name = "pnlOnlineStorageRight";
            // 
            // pnlExpandos
            // 
            resources.ApplyResources(this.pnlExpandos, "pnlExpandos");
            this.pnlExpandos.Controls.Add(this.gbAccountDetails);
            this.pnlExpandos.Controls.Add(this.pnlSpace2);
            this.pnlExpandos.Controls.Add(this.gbOtherSystems);
            this.pnlExpandos.Controls.Add(this.pnlSpace1);
            this.pnlExpandos.Controls.Add(this.gbOnlineTasks);
            this.pnlExpandos.Name = "pnlExpandos";
            // 
            // gbAccountDetails
            // 
            this.gbAccountDetails.Collapsed = true;
            this.gbAccountDetails.CustomHeaderSettings.NormalArrowDown = ((System.Drawing.Image)(resources.GetObject("gbAccountDetails.CustomHeaderSettings.NormalArrowDown")));
            this.gbAccountDetails.CustomHeaderSettings.NormalArrowDownHot = ((System.Drawing.Image)(resources.GetObject("gbAccountDetails.CustomHeaderSettings.NormalArrowDownHot")));
            this.gbAccountDetails.CustomHeaderSettings.NormalArrowUp = ((System.Drawing.Image)(resources.GetObject("gbAccountDetails.CustomHeaderSettings.NormalArrowUp")));
            this.gbAccountDetails.CustomHeaderSettings.NormalArrowUpHot = ((System.Drawing.Image)(resources.GetObject("gbAccountDetails.CustomHeaderSettings.NormalArrowUpHot")));
            this.gbAccountDetails.CustomHeaderSettings.NormalGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.gbAccountDetails.CustomHeaderSettings.NormalGradientStartColor = System.Drawing.Color.White;
            this.gbAccountDetails.CustomHeaderSettings.NormalTitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            this.gbAccountDetails.CustomHeaderSettings.NormalTitleHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(142)))), ((int)(((byte)(255)))));
            this.gbAccountDetails.CustomHeaderSettings.TitleGradient = true;
            this.gbAccountDetails.CustomSettings.NormalBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(223)))), ((int)(((byte)(247)))));
            resources.ApplyResources(this.gbAccountDetails, "gbAccountDetails");
            this.gbAccountDetails.ExpandedHeight = 166;
            this.gbAccountDetails.Items.AddRange(new System.Windows.Forms.Control[] {
            this.lbCurrentUser,
            this.lbDateExpiration,
            this.lbAvSpace,
            this.lbUseSpace,
            this.lbAvailableSpace,
            this.lbUsedSpace});
            this.gbAccountDetails.Name = "gbAccountDetails";
            // 
            // lbCurrentUser
            // 
            resources.ApplyResources(this.lbCurrentUser, "lbCurrentUser");
            this.lbCurrentUser.Name = "lbCurrentUser";
            // 
            // lbDateExpiration
            // 
            resources.ApplyResources(this.lbDateExpiration, "lbDateExpiration");
            this.lbDateExpiration.Name = "lbDateExpiration";
            // 
            // lbAvSpace
            // 
            resources.ApplyResources(this.lbAvSpace, "lbAvSpace");
            this.lbAvSpace.Name = "lbAvSpace";
            // 
            // lbUseSpace
            // 
            resources.ApplyResources(this.lbUseSpace, "lbUseSpace");
            this.lbUseSpace.Name = "lbUseSpace";
            // 
            // lbAvailableSpace
            // 
            resources.ApplyResources(this.lbAvailableSpace, "lbAvailableSpace");
            this.lbAvailableSpace.Name = "lbAvailableSpace";
            // 
            // lbUsedSpace
            // 
            resources.ApplyResources(this.lbUsedSpace, "lbUsedSpace");
            this.lbUsedSpace.Name = "lbUsedSpace";
            // 
            // pnlSpace2
            // 
            resources.ApplyResources(this.pnlSpace2, "pnlSpace2");
            this.pnlSpace2.Name = "pnlSpace2";
            // 
            // gbOtherSystems
            // 
            this.gbOtherSystems.Collapsed = true;
            this.gbOtherSystems.CustomHeaderSettings.NormalArrowDown = ((System.Drawing.Image)(resources.GetObject("gbOtherSystems.CustomHeaderSettings.NormalArrowDown")));
            this.gbOtherSystems.CustomHeaderSettings.NormalArrowDownHot = ((System.Drawing.Image)(resources.GetObject("gbOtherSystems.CustomHeaderSettings.NormalArrowDownHot")));
            this.gbOtherSystems.CustomHeaderSettings.NormalArrowUp = ((System.Drawing.Image)(resources.GetObject("gbOtherSystems.CustomHeaderSettings.NormalArrowUp")));
            this.gbOtherSystems.CustomHeaderSettings.NormalArrowUpHot = ((System.Drawing.Image)(resources.GetObject("gbOtherSystems.CustomHeaderSettings.NormalArrowUpHot")));
            this.gbOtherSystems.CustomHeaderSettings.NormalGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.gbOtherSystems.CustomHeaderSettings.NormalGradientStartColor = System.Drawing.Color.White;
            this.gbOtherSystems.CustomHeaderSettings.NormalTitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            this.gbOtherSystems.CustomHeaderSettings.NormalTitleHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(142)))), ((int)(((byte)(255)))));
            this.gbOtherSystems.CustomHeaderSettings.TitleGradient = true;
            this.gbOtherSystems.CustomSettings.NormalBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(223)))), ((int)(((byte)(247)))));
            resources.ApplyResources(this.gbOtherSystems, "gbOtherSystems");
            this.gbOtherSystems.Items.AddRange(new System.Windows.Forms.Control[] {
            this.lbSystemName});
            this.gbOtherSystems.Name = "gbOtherSystems";
            // 
            // lbSystemName
            // 
            this.lbSystemName.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbSystemName, "lbSystemName");
            this.lbSystemName.Name = "lbSystemName";
            // 
            // pnlSpace1
            // 
            resources.ApplyResources(this.pnlSpace1, "pnlSpace1");
            this.pnlSpace1.Name = "pnlSpace1";
            // 
            // gbOnlineTasks
            // 
            this.gbOnlineTasks.CustomHeaderSettings.NormalArrowDown = ((System.Drawing.Image)(resources.GetObject("gbOnlineTasks.CustomHeaderSettings.NormalArrowDown")));
            this.gbOnlineTasks.CustomHeaderSettings.NormalArrowDownHot = ((System.Drawing.Image)(resources.GetObject("gbOnlineTasks.CustomHeaderSettings.NormalArrowDownHot")));
            this.gbOnlineTasks.CustomHeaderSettings.NormalArrowUp = ((System.Drawing.Image)(resources.GetObject("gbOnlineTasks.CustomHeaderSettings.NormalArrowUp")));
            this.gbOnlineTasks.CustomHeaderSettings.NormalArrowUpHot = ((System.Drawing.Image)(resources.GetObject("gbOnlineTasks.CustomHeaderSettings.NormalArrowUpHot")));
            this.gbOnlineTasks.CustomHeaderSettings.NormalGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(211)))), ((int)(((byte)(247)))));
            this.gbOnlineTasks.CustomHeaderSettings.NormalGradientStartColor = System.Drawing.Color.White;
            this.gbOnlineTasks.CustomHeaderSettings.NormalTitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            this.gbOnlineTasks.CustomHeaderSettings.NormalTitleHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(142)))), ((int)(((byte)(255)))));
            this.gbOnlineTasks.CustomHeaderSettings.TitleGradient = true;
            this.gbOnlineTasks.CustomSettings.NormalBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(223)))), ((int)(((byte)(247)))));
            resources.ApplyResources(this.gbOnlineTasks, "gbOnlineTasks");
            this.gbOnlineTasks.ExpandedHeight = 164;
            this.gbOnlineTasks.Items.AddRange(new System.Windows.Forms.Control[] {
            this.linkLblDelete,
            this.linkLblRefresh,
            this.linkLblUpgrade,
            this.linkLblBackup,
            this.linkLblRecover,
            this.picUpgrade,
            this.picRecover,
            this.picBackup,
            this.picRefresh,
            this.picDelete,
            this.lblRefreshProgress});
            this.gbOnlineTasks.Name = "gbOnlineTasks";
            // 
            // linkLblDelete
            // 
            resources.ApplyResources(this.linkLblDelete, "linkLblDelete");
            this.linkLblDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLblDelete.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLblDelete.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkLblDelete.Name = "linkLblDelete";
            this.linkLblDelete.TabStop = true;
            // 
            // linkLblRefresh
            // 
            resources.ApplyResources(this.linkLblRefresh, "linkLblRefresh");
            this.linkLblRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLblRefresh.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linkLblRefresh.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLblRefresh.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkLblRefresh.Name = "linkLblRefresh";
            this.linkLblRefresh.TabStop = true;
            this.linkLblRefresh.Click += new System.EventHandler(this.Handler_Refresh_Click);
            // 
            // linkLblUpgrade
            // 
            resources.ApplyResources(this.linkLblUpgrade, "linkLblUpgrade");
            this.linkLblUpgrade.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLblUpgrade.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLblUpgrade.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkLblUpgrade.Name = "linkLblUpgrade";
            this.linkLblUpgrade.TabStop = true;
            this.linkLblUpgrade.Click += new System.EventHandler(this.Handler_lbUpgrade_Click);
            // 
            // linkLblBackup
            // 
            resources.ApplyResources(this.linkLblBackup, "linkLblBackup");
            this.linkLblBackup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLblBackup.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLblBackup.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkLblBackup.Name = "linkLblBackup";
            this.linkLblBackup.TabStop = true;
            this.linkLblBackup.Click += new System.EventHandler(this.Handler_barBtnBackup_Click);
            // 
            // linkLblRecover
            // 
            resources.ApplyResources(this.linkLblRecover, "linkLblRecover");
            this.linkLblRecover.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLblRecover.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLblRecover.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkLblRecover.Name = "linkLblRecover";
            this.linkLblRecover.TabStop = true;
            // 
            // picUpgrade
            // 
            this.picUpgrade.Image = global::SStorageLib.Properties.Resources.ImgUpgrade16;
            resources.ApplyResources(this.picUpgrade, "picUpgrade");
            this.picUpgrade.Name = "picUpgrade";
            this.picUpgrade.TabStop = false;
            // 
            // picRecover
            // 
            this.picRecover.Image = SStorageLib.Properties.Resources.ImgRecover16;
            resources.ApplyResources(this.picRecover, "picRecover");
            this.picRecover.Name = "picRecover";
            this.picRecover.TabStop = false;
            // 
            // picBackup
            // 
            this.picBackup.Image = global::SStorageLib.Properties.Resources.ImgBackup16;
            resources.ApplyResources(this.picBackup, "picBackup");
            this.picBackup.Name = "picBackup";
            this.picBackup.TabStop = false;
            // 
            // picRefresh
            // 
            this.picRefresh.Image = SStorageLib.Properties.Resources.ImgRefresh16;
            resources.ApplyResources(this.picRefresh, "picRefresh");
            this.picRefresh.Name = "picRefresh";
            this.picRefresh.TabStop = false;
            // 
            // picDelete
            // 
            this.picDelete.Image = SStorageLib.Properties.Resources.ImgDelete16;
            resources.ApplyResources(this.picDelete, "picDelete");
            this.picDelete.Name = "picDelete";
            this.picDelete.TabStop = false;
            // 
            // lblRefreshProgress
            // 
            resources.ApplyResources(this.lblRefreshProgress, "lblRefreshProgress");
            this.lblRefreshProgress.ForeColor = System.Drawing.Color.Gray;
            this.lblRefreshProgress.Name = "lblRefreshProgress";
            // 
            // lblOnlineStorageHideRightPanel
            // 
            this.lblOnlineStorageHideRightPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lblOnlineStorageHideRightPanel, "lblOnlineStorageHideRightPanel");
            this.lblOnlineStorageHideRightPanel.ImageList = this.ilShowHide;
            this.lblOnlineStorageHideRightPanel.Name = "lblOnlineStorageHideRightPanel";
            this.lblOnlineStorageHideRightPanel.Click += new System.EventHandler(this.lblOnlineStorageHideRightPanel_Click);
            // 
            // ilShowHide
            // 
            this.ilShowHide.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilShowHide.ImageStream")));
            this.ilShowHide.TransparentColor = System.Drawing.Color.White;
            this.ilShowHide.Images.SetKeyName(0, "ArrowRight");
            this.ilShowHide.Images.SetKeyName(1, "ArrowLeft");
            // 
            // toolBarOnlineStorage
            // 
            this.toolBarOnlineStorage.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBarOnlineStorage.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolBarOnlineStorage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.barBtnBack,
            this.barBtnForward,
            this.barBtnLevelUp,
            this.barBtnSearch,
            this.barBtnFolders,
            this.barBtnView,
            this.barBtnBackup,
            this.barBtnRecover,
            this.barBtnUpgrade,
            this.barBtnRefresh,
            this.barBtnDelete});
            resources.ApplyResources(this.toolBarOnlineStorage, "toolBarOnlineStorage");
            this.toolBarOnlineStorage.Name = "toolBarOnlineStorage";
            // 
            // barBtnBack
            // 
            this.barBtnBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.barBtnBack, "barBtnBack");
            this.barBtnBack.Name = "barBtnBack";
            // 
            // barBtnForward
            // 
            this.barBtnForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.barBtnForward, "barBtnForward");
            this.barBtnForward.Name = "barBtnForward";
            // 
            // barBtnLevelUp
            // 
            this.barBtnLevelUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.barBtnLevelUp, "barBtnLevelUp");
            this.barBtnLevelUp.Name = "barBtnLevelUp";
            // 
            // barBtnSearch
            // 
            this.barBtnSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.barBtnSearch, "barBtnSearch");
            this.barBtnSearch.Name = "barBtnSearch";
            this.barBtnSearch.Click += new System.EventHandler(this.barBtnSearch_Click);
            // 
            // barBtnFolders
            // 
            this.barBtnFolders.CheckOnClick = true;
            this.barBtnFolders.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.barBtnFolders, "barBtnFolders");
            this.barBtnFolders.Name = "barBtnFolders";
            this.barBtnFolders.Click += new System.EventHandler(this.barBtnFolders_Click);
            // 
            // barBtnView
            // 
            this.barBtnView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.barBtnView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.barBtnViewDetails,
            this.barBtnViewIcons,
            this.barBtnViewList});
            this.barBtnView.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.barBtnView, "barBtnView");
            this.barBtnView.Name = "barBtnView";
            // 
            // barBtnViewDetails
            // 
            this.barBtnViewDetails.Name = "barBtnViewDetails";
            resources.ApplyResources(this.barBtnViewDetails, "barBtnViewDetails");
            this.barBtnViewDetails.Click += new System.EventHandler(this.barBtnView_SelectView_Click);
            // 
            // barBtnViewIcons
            // 
            this.barBtnViewIcons.Name = "barBtnViewIcons";
            resources.ApplyResources(this.barBtnViewIcons, "barBtnViewIcons");
            this.barBtnViewIcons.Click += new System.EventHandler(this.barBtnView_SelectView_Click);
            // 
            // barBtnViewList
            // 
            this.barBtnViewList.Name = "barBtnViewList";
            resources.ApplyResources(this.barBtnViewList, "barBtnViewList");
            this.barBtnViewList.Click += new System.EventHandler(this.barBtnView_SelectView_Click);
            // 
            // barBtnBackup
            // 
            this.barBtnBackup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.barBtnBackup, "barBtnBackup");
            this.barBtnBackup.Name = "barBtnBackup";
            this.barBtnBackup.Click += new System.EventHandler(this.Handler_barBtnBackup_Click);
            // 
            // barBtnRecover
            // 
            this.barBtnRecover.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.barBtnRecover, "barBtnRecover");
            this.barBtnRecover.Name = "barBtnRecover";
            // 
            // barBtnUpgrade
            // 
            this.barBtnUpgrade.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.barBtnUpgrade, "barBtnUpgrade");
            this.barBtnUpgrade.Name = "barBtnUpgrade";
            this.barBtnUpgrade.Click += new System.EventHandler(this.Handler_lbUpgrade_Click);
            // 
            // barBtnRefresh
            // 
            this.barBtnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.barBtnRefresh, "barBtnRefresh");
            this.barBtnRefresh.Name = "barBtnRefresh";
            this.barBtnRefresh.Click += new System.EventHandler(this.Handler_Refresh_Click);
            // 
            // barBtnDelete
            // 
            this.barBtnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.barBtnDelete, "barBtnDelete");
            this.barBtnDelete.Name = "barBtnDelete";
            // 
            // tabBackup
            // 
            this.tabBackup.BackColor = System.Drawing.Color.Transparent;
            this.tabBackup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabBackup.Controls.Add(this.splitterBackupMode);
            this.tabBackup.Controls.Add(this.tcBackupModeExtra);
            this.tabBackup.Controls.Add(this.gbSchedule);
            resources.ApplyResources(this.tabBackup, "tabBackup");
            this.tabBackup.Name = "tabBackup";
            // 
            // splitterBackupMode
            // 
            resources.ApplyResources(this.splitterBackupMode, "splitterBackupMode");
            this.splitterBackupMode.Name = "splitterBackupMode";
            this.splitterBackupMode.TabStop = false;
            // 
            // gbSchedule
            // 
            this.gbSchedule.BackColor = System.Drawing.Color.Transparent;
            this.gbSchedule.Controls.Add(this.pnlSchedulerActions);
            this.gbSchedule.Controls.Add(this.ucOnlineBackupSheduler);
            this.gbSchedule.Controls.Add(this.lbDescription2);
            resources.ApplyResources(this.gbSchedule, "gbSchedule");
            this.gbSchedule.Name = "gbSchedule";
            this.gbSchedule.TabStop = false;
            // 
            // pnlSchedulerActions
            // 
            this.pnlSchedulerActions.BackColor = System.Drawing.Color.Transparent;
            this.pnlSchedulerActions.Controls.Add(this.btnBackupNow);
            this.pnlSchedulerActions.Controls.Add(this.btnApply);
            resources.ApplyResources(this.pnlSchedulerActions, "pnlSchedulerActions");
            this.pnlSchedulerActions.Name = "pnlSchedulerActions";
            // 
            // btnBackupNow
            // 
            resources.ApplyResources(this.btnBackupNow, "btnBackupNow");
            this.btnBackupNow.Name = "btnBackupNow";
            this.btnBackupNow.Click += new System.EventHandler(this.Handler_barBtnBackup_Click);
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // ucOnlineBackupSheduler
            // 
            resources.ApplyResources(this.ucOnlineBackupSheduler, "ucOnlineBackupSheduler");
            this.ucOnlineBackupSheduler.Name = "ucOnlineBackupSheduler";
            // 
            // lbDescription2
            // 
            this.lbDescription2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbDescription2, "lbDescription2");
            this.lbDescription2.Name = "lbDescription2";
            // 
            // statusBar
            // 
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLableAccountName,
            this.toolStripStatusLabelAccountSize,
            this.toolStripStatusLabelUserSpace,
            this.toolStripStatusLabelInfo,
            this.toolStripStatusLabelInformation});
            resources.ApplyResources(this.statusBar, "statusBar");
            this.statusBar.Name = "statusBar";
            // 
            // toolStripLableAccountName
            // 
            resources.ApplyResources(this.toolStripLableAccountName, "toolStripLableAccountName");
            this.toolStripLableAccountName.Name = "toolStripLableAccountName";
            // 
            // toolStripStatusLabelAccountSize
            // 
            resources.ApplyResources(this.toolStripStatusLabelAccountSize, "toolStripStatusLabelAccountSize");
            this.toolStripStatusLabelAccountSize.Name = "toolStripStatusLabelAccountSize";
            // 
            // toolStripStatusLabelUserSpace
            // 
            resources.ApplyResources(this.toolStripStatusLabelUserSpace, "toolStripStatusLabelUserSpace");
            this.toolStripStatusLabelUserSpace.Name = "toolStripStatusLabelUserSpace";
            // 
            // toolStripStatusLabelInfo
            // 
            this.toolStripStatusLabelInfo.Name = "toolStripStatusLabelInfo";
            resources.ApplyResources(this.toolStripStatusLabelInfo, "toolStripStatusLabelInfo");
            // 
            // toolStripStatusLabelInformation
            // 
            this.toolStripStatusLabelInformation.Name = "toolStripStatusLabelInformation";
            resources.ApplyResources(this.toolStripStatusLabelInformation, "toolStripStatusLabelInformation");
            // 
            // lbFullBackup
            // 
            this.lbFullBackup.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lbFullBackup, "lbFullBackup");
            this.lbFullBackup.Name = "lbFullBackup";
            this.lbFullBackup.Click += new System.EventHandler(this.Handler_barBtnBackup_Click);
            // 
            // lbShareFolder
            // 
            this.lbShareFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lbShareFolder, "lbShareFolder");
            this.lbShareFolder.Name = "lbShareFolder";
            // 
            // FrmMain
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tabControlClassic);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.pnInfoPanel);
            this.Controls.Add(this.mainMenu);
            this.Name = "FrmMain";
            this.Load += new System.EventHandler(this.Handler_frmMain_Load);
            this.VisibleChanged += new System.EventHandler(this.FrmMain_VisibleChanged);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmMain_Closing);
            this.tcBackupModeExtra.ResumeLayout(false);
            this.tpDrag.ResumeLayout(false);
            this.tpExplorer.ResumeLayout(false);
            this.pnlExploreCompControl.ResumeLayout(false);
            this.tpSearch.ResumeLayout(false);
            this.tpSearch.PerformLayout();
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.pnInfoPanel.ResumeLayout(false);
            this.pnInfoPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.tabControlClassic.ResumeLayout(false);
            this.tabOnlineStorage.ResumeLayout(false);
            this.tabOnlineStorage.PerformLayout();
            this.pnlOnlineStorageRight.ResumeLayout(false);
            this.pnlExpandos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbAccountDetails)).EndInit();
            this.gbAccountDetails.ResumeLayout(false);
            this.gbAccountDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbOtherSystems)).EndInit();
            this.gbOtherSystems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbOnlineTasks)).EndInit();
            this.gbOnlineTasks.ResumeLayout(false);
            this.gbOnlineTasks.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUpgrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRecover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDelete)).EndInit();
            this.toolBarOnlineStorage.ResumeLayout(false);
            this.toolBarOnlineStorage.PerformLayout();
            this.tabBackup.ResumeLayout(false);
            this.gbSchedule.ResumeLayout(false);
            this.pnlSchedulerActions.ResumeLayout(false);
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

        internal SOSTabControl tabControlClassic;
        internal TabPage tpOptions;
        Label lbShareFolder;
        SOSTabControl tcBackupModeExtra;
        TabPage tpDrag;
        TabPage tpSearch;

        Label lbPathForSearch;
        Label lbFileExstension;
        SilentTextBox txtPathForSearch;
        SilentComboBox cmbExtensions;
        Button btnBrowse;
        Button btnSearchFiles;
        ListView lvSearchedFiles;
        Button btnProtectSearched;
        CheckBox chbSearchedSelecAll;
        ColumnHeader chEmpty;
        ColumnHeader chName_SF;
        ColumnHeader chSize_SF;
        ColumnHeader chType_SF;
        ColumnHeader chDate_SF;

        Label lbFullBackup;

        TabPage tpExplorer;
        OnlineBackupSheduler ucOnlineBackupSheduler;
        Controls.BackupList ucBackupList;

        Panel pnlExploreCompContainer;
        Panel pnlExploreCompControl;
        Button btnApplyProtected;

        /// <summary>Управляющее меню</summary>
        MenuStrip mainMenu;
        ToolStripMenuItem mi_tools;

       	Panel pnInfoPanel;
  		Label lbInfo;
        PictureBox pbLogo;
   
        TabPage tabOnlineStorage;
        Panel pnlOnlineStorageCenter;
        Panel pnlOnlineStorageRight;
        Label lblOnlineStorageHideRightPanel;
        ToolStrip toolBarOnlineStorage;
        ToolStripButton barBtnBack;
        ToolStripButton barBtnForward;
        ToolStripButton barBtnLevelUp;
        ToolStripButton barBtnSearch;
        ToolStripButton barBtnFolders;
        ToolStripSplitButton barBtnView;
        ToolStripMenuItem barBtnViewDetails;
        ToolStripMenuItem barBtnViewIcons;
        ToolStripMenuItem barBtnViewList;
        ToolStripButton barBtnBackup;
        ToolStripButton barBtnRecover;
        ToolStripButton barBtnUpgrade;
        ToolStripButton barBtnRefresh;
        ToolStripButton barBtnDelete;
       
        TabPage tabBackup;

        StatusStrip statusBar;
        ToolStripMenuItem mi_tools_backup;
        ToolStripMenuItem mi_tools_refresh;
        ToolStripMenuItem mi_tools_PMU;
        ToolStripMenuItem mi_tools_wizard;
        ToolStripMenuItem mi_tools_language;
        ToolStripMenuItem mi_tools_language_english;
        ToolStripMenuItem mi_tools_language_german;
        ToolStripMenuItem mi_tools_language_french;
        ToolStripMenuItem mi_tools_language_russian;
        ToolStripMenuItem mi_account;
        ToolStripMenuItem mi_account_switch;
        ToolStripMenuItem mi_help;
        ToolStripMenuItem mi_help_online;
        ToolStripMenuItem mi_help_updates;
        ToolStripMenuItem mi_help_about;
        Splitter splitterBackupMode;
        GroupBox gbSchedule;
        Panel pnlSchedulerActions;
        Button btnBackupNow;
        Button btnApply;
        Label lbDescription2;
        public ImageList ilShowHide;
        Panel pnlExpandos;
        Panel pnlSpace1;
        Expando gbOnlineTasks;
        LinkLabel linkLblDelete;
        LinkLabel linkLblRefresh;
        LinkLabel linkLblUpgrade;
        LinkLabel linkLblBackup;
        LinkLabel linkLblRecover;
        Expando gbAccountDetails;
        Label lbCurrentUser;
        Label lbDateExpiration;
        Label lbAvSpace;
        Label lbUseSpace;
        Label lbAvailableSpace;
        Label lbUsedSpace;
        Panel pnlSpace2;
        Expando gbOtherSystems;
        ToolStripMenuItem mi_account_upgrade;
        ToolStripStatusLabel toolStripLableAccountName;
        ToolStripStatusLabel toolStripStatusLabelAccountSize;
        ToolStripStatusLabel toolStripStatusLabelUserSpace;
        ToolStripStatusLabel toolStripStatusLabelInfo;


        Label lbSystemName;

        ToolStripStatusLabel toolStripStatusLabelInformation;
        PictureBox picUpgrade;
        PictureBox picRecover;
        PictureBox picBackup;
        PictureBox picRefresh;
        PictureBox picDelete;
        
        Label lblRefreshProgress;
    }
}
