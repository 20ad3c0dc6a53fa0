/*
 * Builds and prepares the main window while it stays hidden. The constructor first shows an
 * optional splash and runs the scheduled-task and auto-update calls, then creates the controls,
 * styles them, applies image lists and culture and brand text, sizes the sidebar, restores window
 * geometry and fills the file-type combo boxes. The order matters because every control access
 * needs InitializeComponent to have run first. The form publishes itself through Global.Instance
 * and Proxy.ParentForm before setup ends. It also subscribes to the RefreshFinish event of
 * LoadRecoveryDataService.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;

using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Resources;
using System.Diagnostics;

using XPExplorerBar;
using SOSLibrary;
using SOSLibrary.SosClasses;
using SOSLibrary.RecoveryInfo;

using NordaRix;

using CyveTix;
using CyveTix.Backup;
using CyveTix.Recovery;

using LanriVo;

using Microsoft.Win32;

using SStorageLib;


namespace SStorageLib
{
	public partial class fmMain : SOSForm
	{

		/// <summary>
		/// login
		/// </summary>
		public string LoginString
		{
			// Reads and writes _login directly, with no checks; until it is set it returns
			// String.Empty, and a null assigned here is kept as null.
			get{ return _login;}
			set{_login = value;}
		}
		/// <summary>
		/// password
		/// </summary>
		public string PasswordString
		{
			// Works like LoginString but on _password: it starts as String.Empty and stores any
			// value as given.
			get{return _password;}
			set{_password = value;}
		}
		/// <summary>
		/// Установка сиьлей для кнопок
		/// </summary>
		/// <param name="container">Контейнет</param>
		private void SetButtonStyle(Control container)
		{
			// Walks only the direct children of container and recurses, so nested buttons are
			// reached through any depth of the listed container types; buttons inside other
			// container types are left with their designer style.
			foreach(Control ctrl in container.Controls)
			{
				// The Button test comes first, so a Button is never treated as a container and its
				// own children are not visited.
				if (ctrl is Button)
				{
					((Button)ctrl).FlatStyle = FlatStyle.System;
				}
				else if(ctrl is Panel || ctrl is TabPage
					|| ctrl is GroupBox || ctrl is NordaRix.SOSTabControl)
				{
					// Recursion depth follows the nesting of the layout, for example tcAll to a
					// TabPage to a GroupBox to a Panel, which is four levels.
					SetButtonStyle(ctrl);
				}
			}
		}
		/// <summary>
		/// Устанавка кнопкам стиля
		/// </summary>
		private void SetButtonsStyle()
		{
			// Any exception stops the walk where it happened and is only logged. Buttons styled
			// before the failure keep FlatStyle.System and the rest keep their old style; the form
			// still opens.
			try
			{
				SetButtonStyle(tcAll);
			}
			catch(Exception exp)
			{
				SysLog.LogError(exp, "Error at SetButtonsStyle()");
			}
		}

		Hashtable htIcons = new Hashtable();
		ArrayList alHistory = new ArrayList();

		private System.Windows.Forms.ContextMenu cmViews;
		private System.Windows.Forms.MenuItem mivDetails;
		private System.Windows.Forms.MenuItem mivIcons;
		private System.Windows.Forms.MenuItem mivList;
		private System.Windows.Forms.Panel pnTop;
		private System.Windows.Forms.Panel pnButtons;
		private NordaRix.SilentComboBox cmbHistory;
		private System.Windows.Forms.Panel pnWait;
		private System.Windows.Forms.Label lbAddress_1;
		/// <summary>
		/// The constructor removes the page at position 3 of this control when local backup is
		/// hidden, so any page after it moves down one index; code that selects pages by number
		/// must allow for both layouts.
		/// </summary>
		internal SOSTabControl tcAll;
		internal System.Windows.Forms.TabPage tpStorage;
		internal System.Windows.Forms.TabPage tpBackup;
		internal System.Windows.Forms.TabPage tpOptions;
		private System.Windows.Forms.Panel pnAll;
		private System.Windows.Forms.Panel pnRight;
		private System.Windows.Forms.ListView lvResult;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel pnLeft;
		private System.Windows.Forms.Panel pnTree;
		private System.Windows.Forms.Panel pnSearch;
		private System.Windows.Forms.Panel pnSearchContainer;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.Panel pnType;
		private NordaRix.SilentComboBox cmbType;
		private System.Windows.Forms.Label lbTypeTitle;
		private System.Windows.Forms.Panel pnSize;
		private System.Windows.Forms.NumericUpDown nudSize;
		private System.Windows.Forms.RadioButton rbSizeSpecify;
		private System.Windows.Forms.RadioButton rbSizeLarge;
		private System.Windows.Forms.RadioButton rbSizeMedium;
		private System.Windows.Forms.RadioButton rbSizeSmall;
		private System.Windows.Forms.RadioButton rbDontRememberSize;
		private NordaRix.SilentComboBox cmbCriterion;
		private System.Windows.Forms.Label lbSizeTitle;
		private System.Windows.Forms.Panel pnWhenModified;
		private System.Windows.Forms.RadioButton rbDontRemember;
		private System.Windows.Forms.RadioButton rbLastWeek;
		private System.Windows.Forms.RadioButton rbPastMonth;
		private System.Windows.Forms.RadioButton rbLastYear;
		private System.Windows.Forms.RadioButton rbSpecifyDates;
		private System.Windows.Forms.DateTimePicker dtpFrom;
		private System.Windows.Forms.DateTimePicker dtpTo;
		private System.Windows.Forms.Label lbFrom;
		private System.Windows.Forms.Label lbTo;
		private System.Windows.Forms.Label lbWhen;
		private NordaRix.SilentTextBox txtFileNamePart;
		private System.Windows.Forms.Label lbFilenamePart;
		private System.Windows.Forms.Label lbTitle;
		private System.Windows.Forms.Label lbCurrentUser;
		private System.Windows.Forms.Label lbDateExpiration;
		private XPExplorerBar.Expando gbDetails;
		private XPExplorerBar.Expando gbOther;
		private XPExplorerBar.Expando gbOnline;
		private System.Windows.Forms.Label lbShareFolder;
		private System.Windows.Forms.Label lbDelete;
		private System.Windows.Forms.Label lbRefresh;
		private System.Windows.Forms.TreeView tvFiles;
		private System.Windows.Forms.ColumnHeader colHeader;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ColumnHeader colMachine;
		private System.Windows.Forms.ColumnHeader colLocation;
		private System.Windows.Forms.ColumnHeader colSize;
		private System.Windows.Forms.ColumnHeader colType;
		private System.Windows.Forms.ColumnHeader colDate;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenu cmActions;
		private System.Windows.Forms.MenuItem miRecover;
		private System.Windows.Forms.MenuItem miDelete;
		private System.Windows.Forms.MenuItem miShareFolder;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem miHelp;
		private System.Windows.Forms.MenuItem miHelp_About;
		private System.Windows.Forms.MenuItem miSwitchUser;
		private System.Windows.Forms.MenuItem miSwitchUserAccount;
		private System.Windows.Forms.GroupBox gbBackupSchedule;
		private System.Windows.Forms.GroupBox gbSchedule;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Label lbDescription2;
		private NordaRix.SOSTabControl tcBackupModeExtra;

		private System.Windows.Forms.TabPage tpDrag;
		private System.Windows.Forms.Button btnRemoveSelected;
		private System.Windows.Forms.CheckBox chbSelectAll;
		private System.Windows.Forms.TabPage tpBackupCommon;
		private System.Windows.Forms.TabPage tpSearch;
		private System.Windows.Forms.Label lbPathForSearch;
		private System.Windows.Forms.Label lbFileExstension;
		private NordaRix.SilentTextBox txtPathForSearch;
		private NordaRix.SilentComboBox cmbExtensions;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Button btnSearchFiles;
		private System.Windows.Forms.ListView lvSearchedFiles;
		private System.Windows.Forms.Button btnProtectSearched;
		private System.Windows.Forms.CheckBox chbSearchedSelecAll;
		private System.Windows.Forms.ColumnHeader chEmpty;
		private System.Windows.Forms.ColumnHeader chName_SF;
		private System.Windows.Forms.ColumnHeader chSize_SF;
		private System.Windows.Forms.ColumnHeader chType_SF;
		private System.Windows.Forms.ColumnHeader chDate_SF;
		private System.Windows.Forms.Label lbFullBackup;
		private System.Windows.Forms.Label lbDescription;
		private System.Windows.Forms.Label lbDesktop;
		private System.Windows.Forms.Label lbDocuments;
		private System.Windows.Forms.Label lbPictures;
		private System.Windows.Forms.Label lbFavorites;
		private System.Windows.Forms.Button btnDesktop;
		private System.Windows.Forms.Button btnMyDocuments;
		private System.Windows.Forms.Button btnFavorites;
		private System.Windows.Forms.Button btnPictures;
		private System.Windows.Forms.Label lbUpgrade;
		private System.Windows.Forms.MenuItem miOnlineTasks;
		private System.Windows.Forms.MenuItem miUpdateApplication;
        private System.Windows.Forms.MenuItem miBackupNow;
		private System.Windows.Forms.MenuItem miRefresh;
		private System.Windows.Forms.ColumnHeader colVersions;
		internal System.Windows.Forms.TabPage tpLocalBackup;
		private System.Windows.Forms.Label lbAvSpace;
		private System.Windows.Forms.Label lbUseSpace;
		private System.Windows.Forms.Label lbAvailableSpace;
		private System.Windows.Forms.Label lbUsedSpace;
		private System.Windows.Forms.MenuItem miUpgrade;
		private System.Windows.Forms.Panel pnMainPanel;
		private System.Windows.Forms.Panel pnInfoPanel;
		private System.Windows.Forms.PictureBox pbLogo;
		private System.Windows.Forms.Label lbInfo;
		private System.Windows.Forms.Label lbBackup;
		private System.Windows.Forms.Panel pnListVies;
		private System.Windows.Forms.Panel pnGroupBoxes;
		private System.Windows.Forms.Label lbHideShow;
		private System.Windows.Forms.Label lbDesktopOK;
		private System.Windows.Forms.Label lbDocumentOK;
		private System.Windows.Forms.Label lbFavoritesOK;
		private System.Windows.Forms.Label lbPisturesOK;
		private System.Windows.Forms.Button btnBackupNow;
		private NordaRix.FlatButton btnBack;
		private NordaRix.FlatButton btnForward;
		private NordaRix.FlatButton btnLevelUp;
		private NordaRix.FlatButton btnSearchBackuped;
		private NordaRix.FlatButton btnFolders;
		private NordaRix.FlatButton btnBackup;
		private NordaRix.FlatButton btnView;
		private NordaRix.FlatButton btnUpgrade;
		private NordaRix.FlatButton btnRecover;
		private NordaRix.FlatButton btnDelete;
		private NordaRix.FlatButton btnRefresh;
		private System.Windows.Forms.MenuItem miSupport;
		private NordaRix.MenuImage menuImage2;
		private System.Windows.Forms.Label lbSystemName;
		private System.Windows.Forms.Label lbRecover;
		private System.Windows.Forms.MenuItem miLanguage;
		private System.Windows.Forms.MenuItem miLanguage_English;
		private System.Windows.Forms.MenuItem miLanguage_German;
		private System.Windows.Forms.MenuItem miLanguage_French;
		private System.Windows.Forms.MenuItem miLanguage_Russian;
		private System.Windows.Forms.ListView lvFiles;
		private System.Windows.Forms.ColumnHeader chHeader;
		private System.Windows.Forms.ColumnHeader chName;
		private System.Windows.Forms.ColumnHeader chSize;
		private System.Windows.Forms.ColumnHeader chVersion;
		private System.Windows.Forms.ColumnHeader chType;
		private System.Windows.Forms.ColumnHeader chDate;
		private System.Windows.Forms.ListView lvBackFiles;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader chSize1;
		private System.Windows.Forms.ColumnHeader chPath;
		private System.Windows.Forms.Panel pnsbBottom; 
		private System.Windows.Forms.StatusBar sbBottom;
		private System.Windows.Forms.StatusBarPanel sbpnLogin;
		private System.Windows.Forms.StatusBarPanel sbpnAccountSize;
		private System.Windows.Forms.StatusBarPanel sbpnSpace;
		private System.Windows.Forms.StatusBarPanel sbpnCommon;
		private System.Windows.Forms.Button btnApplyProtected;
		private System.Windows.Forms.TabPage tpExplorer;
		private OnlineBackupStep1 compExplorer;
		private ImageLists imageLists1;
		private System.Windows.Forms.MenuItem miLaunchPMU;
		private int CurrentIndex;
		private int LastWidth;
        private System.Windows.Forms.Label lbRegistryOK;
		private System.Windows.Forms.Label lbDriversOK;
		private System.Windows.Forms.Button btnRegistry;
		private Button btnProtectDrivers;
		private Label lbRegistry;
		private Label lbDrivers;
        private CheckBox chbEvriTro;
        private GroupBox gbLiveProtect;
        private Panel pnLocalBackup;
        private OnlineBackupSheduler ucOnlineBackupSheduler;
        private MenuItem miWizard;
        private SStorageLib.Controls.Options.OptionsContainer ucOptionsContainer;


		#region Mahinations with ListView

		private ListViewItem.ListViewSubItem subitem;
        private ListViewItem selectedItem;
        private int ItemX, ItemY;

        #endregion

        public static System.Threading.Mutex _mutex;

		/// <summary>
		/// Local backup file given on the command line; the home page opens its restore once.
		/// </summary>
		private static string _sosFile;

		int FlFocused = 1;

		private string _login = String.Empty;
		private string _password = String.Empty;
		private bool flBeenClicked = false;

        private bool IsLoading = true;

		private bool flProtected = false;
		private string machine = String.Empty;

		private int OnlineHeight = 167;
		private int OtherHeight = 130;
        private int pnGroupBoxesWidth = 221;

		private bool flToExit = false;

        #region Constructor

        /// <summary>
        /// Work before InitializeComponent cannot touch controls. Everything after it assumes the
        /// controls exist, and the form stays hidden (Visible = false) while the rest runs.
        /// </summary>
        public fmMain()
		{

            // Captured before anything else so that code running later in the constructor reads
            // the current culture's number format from Global.nfi.
            Global.nfi = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
            SysLog.Trace("Main form constructor...");
            SysLog.LogSystemInfo();
            SysLog.Trace("Reading application parameters from .config-file...");

            

			// splash stays null when AppSettings.ShowSplash is false, and the null check below
			// then skips the repaint calls.
			Splash splash = null;

            if (AppSettings.ShowSplash)
            {
                splash = new Splash();
                // DoEvents pumps pending messages before the splash is shown, because the
                // constructor then blocks the UI thread with scheduled-task and update work.
                Application.DoEvents();
                splash.BuildNumber = Application.ProductVersion;
                splash.Show();
            }

            if (splash != null)
            {
                // Update paints the splash at once, since no message loop runs until the
                // constructor returns; Invalidate then queues one more full repaint.
                splash.Update();
                splash.Invalidate();
            }

            // These three calls run in this fixed order and before InitializeComponent, so none of
            // them can depend on this form's controls.
            ScheduleOperations.GetScheduledTasks();
            ScheduleOperations.DeleteSOSScheduledTasks();
            ScheduleOperations.RestoreScheduledTasks();

            SOSLibrary.AutoUpdateManager.RunAutoUpdater();

            // Creates every designer control and the components container that Dispose releases;
            // all member control fields are null before this call.
            InitializeComponent();

            btnProtectSearched.Enabled = false;

            Visible = false;
            // The update menu item is shown only when AppSettings.EnableAutoUpdate is true.
            miUpdateApplication.Visible = AppSettings.EnableAutoUpdate;

			//Устанавливаем стиль отображения для кнопок
			SetButtonsStyle();

            tvFiles.ImageList = imageLists1.ilTreeView;
            lvFiles.SmallImageList = imageLists1.ilTreeView;
			lbHideShow.ImageList = imageLists1.ilShowHide;
			lbHideShow.ImageIndex = 0;

			lvBackFiles.SmallImageList = imageLists1.ilIcons;
            lvSearchedFiles.SmallImageList = imageLists1.ilIcons;

			menuImage2.ImageList = imageLists1.ilAction;
			lbTypeTitle.ImageList = imageLists1.ilRows;
			lbSizeTitle.ImageList = imageLists1.ilRows;
			lbWhen.ImageList = imageLists1.ilRows;
			lbHideShow.ImageList = imageLists1.ilShowHide;
			lvResult.SmallImageList = imageLists1.ilTreeView;
            miWizard.Visible = AppSettings.ShowWizardMenu;
            miLanguage.Visible = AppSettings.ShowLanguageMenu;

            lvFiles.SmallImageList = imageLists1.ilTreeView;

            // The four checks are separate ifs on exact lowercase codes, so at most one item is
            // checked. A value such as "en-US" or "es" leaves all four unchecked.
            if (Config.Culture == "en")
            {
                miLanguage_English.Checked = true;
            }

            if (Config.Culture == "fr")
            {
                miLanguage_French.Checked = true;
            }
            
            if (Config.Culture == "de")
            {
                miLanguage_German.Checked = true;
            }
            
            if (Config.Culture == "ru")
            {
                miLanguage_Russian.Checked = true;
            }

            btnFolders.Text = SR.FOLDERS;
            // Replace is case-sensitive and swaps every occurrence of "SOS", even inside a longer
            // word; with an application name of MyApp, "SOS schedule" becomes "MyApp schedule".
            gbSchedule.Text = gbSchedule.Text.Replace("SOS", AppSettings.ApplicationName);
            lbDescription.Text = lbDescription.Text.Replace("SOS", AppSettings.ApplicationName);
            lbDesktop.Text = lbDesktop.Text.Replace("SOS", AppSettings.ApplicationName);
            lbDocuments.Text = lbDocuments.Text.Replace("SOS", AppSettings.ApplicationName);
            lbFavorites.Text = lbFavorites.Text.Replace("SOS", AppSettings.ApplicationName);
            lbPictures.Text = lbPictures.Text.Replace("SOS", AppSettings.ApplicationName);
            chbEvriTro.Text = chbEvriTro.Text.Replace("SOS", AppSettings.ApplicationName);

            pbLogo.Image = ImageResource.ClassicViewLogo;
			tcAll.SelectedIndex = 0;
			tcBackupModeExtra.SelectedIndex = 0;

			
			// Widths are computed once, here, from the current width of pnGroupBoxes. With a width
			// of 221, the three groups get 212, the user and expiration labels get 195, and the
			// two space labels get 91.
			gbOnline.Width = pnGroupBoxes.Width - 9;
			gbOther.Width = pnGroupBoxes.Width - 9;
			gbDetails.Width = pnGroupBoxes.Width - 9;
			lbCurrentUser.Width = gbDetails.Width - 17;
			lbDateExpiration.Width = gbDetails.Width - 17;
			lbAvailableSpace.Width = gbDetails.Width - 121;
			lbUsedSpace.Width = gbDetails.Width - 121;
            gbLiveProtect.Visible = AppSettings.EnableLiveProtect;
			

			if (!AppSettings.ShowLocalBackup)
			{
				// Removes by position, not by page. The tab control must hold at least four pages
				// at this point, or RemoveAt throws ArgumentOutOfRangeException and the
				// constructor fails.
				tcAll.TabPages.RemoveAt(3);
			}

			//Отображаем первую вкладку в Tab Control
			tcAll.SelectedIndex = 0;
			// Reset after the possible removal, so the first page and first extra-mode page are
			// selected whichever layout is in use.
			tcBackupModeExtra.SelectedIndex = 0;

            // устанавливаем аттрибут 'ReadOnly' для всех файлов в директории установки
            foreach (FileInfo fi in new DirectoryInfo(Application.StartupPath).GetFiles())
            {
                try
                {
                    // SetAttributes replaces the whole attribute set, so each file ends with
                    // ReadOnly only and loses flags such as Archive or Hidden. Only top-level
                    // files of the startup folder are touched, since GetFiles does not recurse.
                    File.SetAttributes(fi.FullName, FileAttributes.ReadOnly);
                }
                catch (Exception exp)
                {
                    // A failure on one file is logged and the loop goes on to the next. GetFiles
                    // itself sits outside the try, so an error listing the folder propagates out
                    // of the constructor.
                    SysLog.LogError(exp, "Error setting file attribute at fmMain()");
                }
            }

			// The two leading spaces are part of the label text and offset the machine name inside
			// the label.
			lbSystemName.Text = "  " + Environment.MachineName;

            // The form is registered here and in Global.Instance while it is still hidden, before
            // the window geometry, combo boxes and event subscription are set.
            SOSLibrary.SosClasses.Proxy.ParentForm = this;

			// Each button's Tag carries the CommonFolder value it stands for, so code that
			// receives only the button can read which folder to use.
			btnDesktop.Tag = CommonFolder.Desktop;
			btnFavorites.Tag = CommonFolder.Favorites;
			btnMyDocuments.Tag = CommonFolder.Personal;
			btnPictures.Tag = CommonFolder.MyPictures;

			Global.Instance = this;

            // On first launch the size comes from the screen, otherwise from saved settings; a
            // saved maximized state wins over the saved width and height.
            if (Config.IsFirstLaunch)
            {
                FormPosition();
            }
            else
            {
                if (Config.IsMaximized)
                {
                    WindowState = FormWindowState.Maximized;
                }
                else
                {
                    Width = Config.FormWidth;
                    Height = Config.FormHeight;
                    WindowState = FormWindowState.Normal; 
                    // Manual start position makes Windows use the form's Location instead of its
                    // own placement or centering.
                    StartPosition = FormStartPosition.Manual;
                }
            }

            #region Fill common files types

            SysLog.Trace("Fill common files types...");
            // Both combo boxes are filled from the same list. Only cmbExtensions then has its
            // first entry swapped for a combined Office entry, so the two lists differ at index 0.
            FilesTypes.FillComboBoxByFilesTypes(cmbExtensions);
            FilesTypes.FillComboBoxByFilesTypes(cmbType);
            // Throws if the fill produced no items, because index 0 must exist for RemoveAt.
            cmbExtensions.Items.RemoveAt(0); 

            cmbExtensions.Items.Insert(0, new FileTypeWrapper(".doc, *.xls, *.mdb, *.ppt, *.pst", SR.SS_MAIN_COMMON_FILE_MSOFFICE));

            // Setting SelectedItem and SelectedIndex to the same first entry leaves one selection,
            // and selection-change handlers may run during construction.
            cmbExtensions.SelectedItem = cmbExtensions.Items[0];
            cmbExtensions.SelectedIndex = 0;

            // The select-all box and the protect button start disabled; nothing in the constructor
            // enables them.
            chbSearchedSelecAll.Enabled = false;
            btnProtectSearched.Enabled = false;

            // The handler runs each time RefreshFinish is raised. It is attached last, so the
            // controls it may use are already set up.
            LoadRecoveryDataService.RefreshFinish += new EventHandler(LoadRecoveryDataService_Finish);

            #endregion
        }

        /// <summary>
        /// Sizes the form to 80 percent of the first screen in Screen.AllScreens, which need not be
        /// the primary one. The int casts truncate the results.
        /// </summary>
        private void FormPosition()
        {
            Screen[] Screens = Screen.AllScreens;
            // With a 1920x1080 screen: height (1080 - 30) * 0.8 = 840 and width 1920 * 0.8 = 1536.
            Height = (int)((Screens[0].Bounds.Height - 30) * 0.8);
            Width = (int)((Screens[0].Bounds.Width) * 0.8);
            WindowState = FormWindowState.Normal;
            // Sets a floor on the height: a 768-pixel-high screen gives (768 - 30) * 0.8 = 590,
            // which is raised to 732 even if that exceeds the screen.
            Height = Math.Max(732, Height);
            StartPosition = FormStartPosition.Manual;
        }
        #endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only on an explicit Dispose, not from a finalizer. Only then are
			// the designer components released; base.Dispose runs in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
    }
}
