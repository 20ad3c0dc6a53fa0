/*
 * A wizard page that lets the user pick folders and files to protect for an account and measures
 * their total size against the account's available space. Protect lists are loaded and saved
 * through ProtectListsService under Account.Login. Size is computed asynchronously by one
 * FSCacheProcess: timerProgress polls GetSize into the progress bar while it runs, and
 * FinishAsyncCalculate writes the final size. Protect-list changes restart the calculation while
 * chkAuto is checked. SizeOverflow is raised at most once per Start or ReStart, only while
 * visible. Account must be set before loading, saving or computing spaces.
 */
namespace CyveTix.Backup
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Data;
	using System.Windows.Forms;
	using SOSLibrary;
	using LanriVo;
	using System.Collections.Specialized;
	using System.Diagnostics;
	using PrinoVik;
	using SOSLibrary.SosClasses;
	using PrinoVik.FSProviders;
	using NordaRix;
	using CyveTix.Properties;
	/// <summary>
	/// Summary description for Step1.
	/// </summary>
	public class OnlineBackupStep1 : CyveTix.BaseWizardStep, ISOSWizardStep
	{
		private System.ComponentModel.IContainer components;

		#region Fields
		/// <summary>
		/// Owned for the page's lifetime; Start, ReStart and Stop drive it, and both the timer and
		/// the finish handler read its size.
		/// </summary>
		private FSCacheProcess _fsCacheProcess = new FSCacheProcess(); 
		/// <summary>
		/// Latch so SizeOverflow fires once per calculation; Start and ReStart clear it, while Stop
		/// and StopNotWait set it so no overflow is reported after stopping.
		/// </summary>
		private bool _firedSizeOverflow;

		/// <summary>
		/// FillProtectedList detaches and reattaches these same three handlers, so any handler
		/// added here must be handled there too.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			timerProgress.Elapsed += new System.Timers.ElapsedEventHandler(timerProgress_Elapsed);
			_fsCacheProcess.FinishAsyncCalculate += new EventHandler(FSCacheProcess_FinishAsyncCalculate);
			ProtectFileManager.ChangeState += new PrinoVik.ProtectManager.ChangeStateEventHandler(FileManager_ChangeState);
		}

		/// <summary>
		/// Snapshot of the lists as loaded by FillProtectedList, the baseline for WasChanged;
		/// folders are stored after SeppRemove, files as returned.
		/// </summary>
		private StringCollection _protectedFolders = new StringCollection();
		private StringCollection _protectedFiles = new StringCollection();
		#endregion

		#region Constructors
		public OnlineBackupStep1()
		{
			InitializeComponent();
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			// A zero-alpha colour is accepted only because SupportsTransparentBackColor is set
			// above; setting it before that style would throw.
			BackColor = Color.FromArgb(0, 0, 0, 0);
			// Overrides the designer's false with the application setting.
			ucDirsAndFilesProtect.EnableLiveProtect = LanriVo.AppSettings.EnableLiveProtect;
			this.VisibleChanged += new EventHandler(OnlineBackupStep1_VisibleChanged);
			// The page is filled while hidden (fmMain's Select folders tab). Without a handle
			// InvokeRequired is false, so the calculation's end would stop timerProgress on the
			// worker thread while ReStart starts it on this one.
			CreateHandle();
		}

		#endregion

		#region Events

		public event EventHandler SizeOverflow;

		#endregion

		#region Event handlers

		/// <summary>
		/// When the page is hidden nothing is raised and the latch stays clear.
		/// </summary>
		protected void OnSizeOverflow()
		{
			if (!_firedSizeOverflow && this.Visible)
			{
				_firedSizeOverflow = true;
				if (SizeOverflow != null)
					SizeOverflow(this, EventArgs.Empty);
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// The size last read from the calculation; Stop resets it to 0.
		/// </summary>
		public long ProgressSize
		{
			get
			{
				return ucUltraProgress.AddSpace;
			}
		}

		private SOSLibrary.Account _account;

		/// <summary>
		/// The getter throws while unset, so SetSpacesValues, FillProtectedList and
		/// SaveProtectedList all need an account first. The setter also calls SetSpacesValues,
		/// which reads the getter, so assigning null throws.
		/// </summary>
		public SOSLibrary.Account Account
		{
			get
			{
				if (_account == null)
				{
					throw new Exception("Account at Step1 cannot be null");
				}
				return _account;
			}
			set
			{
				this._account = value;
				if (_account != null)
				{
					_account.OnUsedSpaceCalculated += new Account.UsedSpaceCalculatedEventHandler(_account_OnUsedSpaceCalculated);
				}
				SetSpacesValues();
			}
		}

		private void OnlineBackupStep1_VisibleChanged(object sender, System.EventArgs e)
		{
			if (this.Visible && _account != null)
			{
				ucUltraProgress.UsedSpace = 0;
			}
		}

		/// <summary>
		/// The reported DiskSpace is ignored; the bar's used space is only reset to 0.
		/// </summary>
		private void _account_OnUsedSpaceCalculated(object sender, SOSLibrary.SosClasses.DiskSpace usedSpace)
		{
			ucUltraProgress.UsedSpace = 0;
		}
		#endregion

		#region Methods

		public void SetAccount(Account account)
		{
			Account = account;
		}


		#endregion

		#region Methods

		#region Windows Form Designer
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OnlineBackupStep1));
			this.chkAuto = new NordaRix.PictureCheckBox();
			this.timerProgress = new System.Timers.Timer();
			this.ucUltraProgress = new NordaRix.UltraProgress();
			this.lblAction = new System.Windows.Forms.Label();
			this.ucDirsAndFilesProtect = new PrinoVik.DirsAndFilesProtect();
			this.ucFSDataProvider = new PrinoVik.FSProviders.FSDataProvider();
			this.ucFSImagesProvider = new PrinoVik.FSProviders.FSImagesProvider();
			this.pnlProgress = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.timerProgress)).BeginInit();
			this.pnlProgress.SuspendLayout();
			this.SuspendLayout();
			// 
			// chkAuto
			// 
			this.chkAuto.AccessibleDescription = resources.GetString("chkAuto.AccessibleDescription");
			this.chkAuto.AccessibleName = resources.GetString("chkAuto.AccessibleName");
			this.chkAuto.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkAuto.Anchor")));
			this.chkAuto.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkAuto.Appearance")));
			this.chkAuto.BackColor = System.Drawing.Color.Transparent;
			this.chkAuto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkAuto.BackgroundImage")));
			this.chkAuto.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAuto.CheckAlign")));
			this.chkAuto.Checked = true;
			this.chkAuto.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAuto.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkAuto.Dock")));
			this.chkAuto.Enabled = ((bool)(resources.GetObject("chkAuto.Enabled")));
			this.chkAuto.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkAuto.FlatStyle")));
			this.chkAuto.Font = ((System.Drawing.Font)(resources.GetObject("chkAuto.Font")));
			this.chkAuto.Image = ((System.Drawing.Image)(resources.GetObject("chkAuto.Image")));
			this.chkAuto.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAuto.ImageAlign")));
			this.chkAuto.ImageIndex = ((int)(resources.GetObject("chkAuto.ImageIndex")));
			this.chkAuto.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkAuto.ImeMode")));
			this.chkAuto.Location = ((System.Drawing.Point)(resources.GetObject("chkAuto.Location")));
			this.chkAuto.Name = "chkAuto";
			this.chkAuto.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkAuto.RightToLeft")));
			this.chkAuto.Size = ((System.Drawing.Size)(resources.GetObject("chkAuto.Size")));
			this.chkAuto.TabIndex = ((int)(resources.GetObject("chkAuto.TabIndex")));
			this.chkAuto.Text = resources.GetString("chkAuto.Text");
			this.chkAuto.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAuto.TextAlign")));
			this.chkAuto.Visible = ((bool)(resources.GetObject("chkAuto.Visible")));
			this.chkAuto.CheckedChanged += new System.EventHandler(this.chkAuto_CheckedChanged);
			// 
			// timerProgress
			// 
			this.timerProgress.Enabled = true;
			this.timerProgress.SynchronizingObject = this;
			// 
			// ucUltraProgress
			// 
			this.ucUltraProgress.AccessibleDescription = resources.GetString("ucUltraProgress.AccessibleDescription");
			this.ucUltraProgress.AccessibleName = resources.GetString("ucUltraProgress.AccessibleName");
			this.ucUltraProgress.AccountSpace = ((long)(1073741824));
			this.ucUltraProgress.AddSpace = ((long)(0));
			this.ucUltraProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucUltraProgress.Anchor")));
			this.ucUltraProgress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.ucUltraProgress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucUltraProgress.BackgroundImage")));
			this.ucUltraProgress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucUltraProgress.Dock")));
			this.ucUltraProgress.Enabled = ((bool)(resources.GetObject("ucUltraProgress.Enabled")));
			this.ucUltraProgress.Font = ((System.Drawing.Font)(resources.GetObject("ucUltraProgress.Font")));
			this.ucUltraProgress.GreenColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(74)))));
			this.ucUltraProgress.GreenColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(204)))), ((int)(((byte)(13)))));
			this.ucUltraProgress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucUltraProgress.ImeMode")));
			this.ucUltraProgress.Location = ((System.Drawing.Point)(resources.GetObject("ucUltraProgress.Location")));
			this.ucUltraProgress.Name = "ucUltraProgress";
			this.ucUltraProgress.RedColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(29)))), ((int)(((byte)(1)))));
			this.ucUltraProgress.RedColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(71)))), ((int)(((byte)(4)))));
			this.ucUltraProgress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucUltraProgress.RightToLeft")));
			this.ucUltraProgress.Size = ((System.Drawing.Size)(resources.GetObject("ucUltraProgress.Size")));
			this.ucUltraProgress.TabIndex = ((int)(resources.GetObject("ucUltraProgress.TabIndex")));
			this.ucUltraProgress.TabStop = false;
			this.ucUltraProgress.Text = resources.GetString("ucUltraProgress.Text");
			this.ucUltraProgress.UsedOtherColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
			this.ucUltraProgress.UsedOtherColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(145)))), ((int)(((byte)(145)))));
			this.ucUltraProgress.UsedSpace = ((long)(0));
			this.ucUltraProgress.UsedThisColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
			this.ucUltraProgress.UsedThisColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(82)))), ((int)(((byte)(82)))));
			this.ucUltraProgress.UsedThisSpace = ((long)(0));
			this.ucUltraProgress.Visible = ((bool)(resources.GetObject("ucUltraProgress.Visible")));
			// 
			// lblAction
			// 
			this.lblAction.AccessibleDescription = resources.GetString("lblAction.AccessibleDescription");
			this.lblAction.AccessibleName = resources.GetString("lblAction.AccessibleName");
			this.lblAction.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblAction.Anchor")));
			this.lblAction.AutoSize = ((bool)(resources.GetObject("lblAction.AutoSize")));
			this.lblAction.BackColor = System.Drawing.Color.Transparent;
			this.lblAction.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblAction.Dock")));
			this.lblAction.Enabled = ((bool)(resources.GetObject("lblAction.Enabled")));
			this.lblAction.Font = ((System.Drawing.Font)(resources.GetObject("lblAction.Font")));
			this.lblAction.Image = ((System.Drawing.Image)(resources.GetObject("lblAction.Image")));
			this.lblAction.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAction.ImageAlign")));
			this.lblAction.ImageIndex = ((int)(resources.GetObject("lblAction.ImageIndex")));
			this.lblAction.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblAction.ImeMode")));
			this.lblAction.Location = ((System.Drawing.Point)(resources.GetObject("lblAction.Location")));
			this.lblAction.Name = "lblAction";
			this.lblAction.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblAction.RightToLeft")));
			this.lblAction.Size = ((System.Drawing.Size)(resources.GetObject("lblAction.Size")));
			this.lblAction.TabIndex = ((int)(resources.GetObject("lblAction.TabIndex")));
			this.lblAction.Text = resources.GetString("lblAction.Text");
			this.lblAction.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAction.TextAlign")));
			this.lblAction.Visible = ((bool)(resources.GetObject("lblAction.Visible")));
			// 
			// ucDirsAndFilesProtect
			// 
			this.ucDirsAndFilesProtect.AccessibleDescription = resources.GetString("ucDirsAndFilesProtect.AccessibleDescription");
			this.ucDirsAndFilesProtect.AccessibleName = resources.GetString("ucDirsAndFilesProtect.AccessibleName");
			this.ucDirsAndFilesProtect.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucDirsAndFilesProtect.Anchor")));
			this.ucDirsAndFilesProtect.AutoScroll = ((bool)(resources.GetObject("ucDirsAndFilesProtect.AutoScroll")));
			this.ucDirsAndFilesProtect.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucDirsAndFilesProtect.AutoScrollMargin")));
			this.ucDirsAndFilesProtect.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucDirsAndFilesProtect.AutoScrollMinSize")));
			this.ucDirsAndFilesProtect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucDirsAndFilesProtect.BackgroundImage")));
			this.ucDirsAndFilesProtect.DataProvider = this.ucFSDataProvider;
			this.ucDirsAndFilesProtect.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucDirsAndFilesProtect.Dock")));
			this.ucDirsAndFilesProtect.Enabled = ((bool)(resources.GetObject("ucDirsAndFilesProtect.Enabled")));
			this.ucDirsAndFilesProtect.EnableDeleteFromServer = false;
			this.ucDirsAndFilesProtect.EnableLiveProtect = false;
			this.ucDirsAndFilesProtect.Font = ((System.Drawing.Font)(resources.GetObject("ucDirsAndFilesProtect.Font")));
			this.ucDirsAndFilesProtect.ImagesProvider = this.ucFSImagesProvider;
			this.ucDirsAndFilesProtect.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucDirsAndFilesProtect.ImeMode")));
			this.ucDirsAndFilesProtect.Location = ((System.Drawing.Point)(resources.GetObject("ucDirsAndFilesProtect.Location")));
			this.ucDirsAndFilesProtect.Name = "ucDirsAndFilesProtect";
			this.ucDirsAndFilesProtect.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucDirsAndFilesProtect.RightToLeft")));
			this.ucDirsAndFilesProtect.Size = ((System.Drawing.Size)(resources.GetObject("ucDirsAndFilesProtect.Size")));
			this.ucDirsAndFilesProtect.TabIndex = ((int)(resources.GetObject("ucDirsAndFilesProtect.TabIndex")));
			this.ucDirsAndFilesProtect.VersionProvider = null;
			this.ucDirsAndFilesProtect.Visible = ((bool)(resources.GetObject("ucDirsAndFilesProtect.Visible")));
			// 
			// pnlProgress
			// 
			this.pnlProgress.AccessibleDescription = resources.GetString("pnlProgress.AccessibleDescription");
			this.pnlProgress.AccessibleName = resources.GetString("pnlProgress.AccessibleName");
			this.pnlProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlProgress.Anchor")));
			this.pnlProgress.AutoScroll = ((bool)(resources.GetObject("pnlProgress.AutoScroll")));
			this.pnlProgress.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlProgress.AutoScrollMargin")));
			this.pnlProgress.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlProgress.AutoScrollMinSize")));
			this.pnlProgress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlProgress.BackgroundImage")));
			this.pnlProgress.Controls.Add(this.ucUltraProgress);
			this.pnlProgress.Controls.Add(this.lblAction);
			this.pnlProgress.Controls.Add(this.chkAuto);
			this.pnlProgress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlProgress.Dock")));
			this.pnlProgress.Enabled = ((bool)(resources.GetObject("pnlProgress.Enabled")));
			this.pnlProgress.Font = ((System.Drawing.Font)(resources.GetObject("pnlProgress.Font")));
			this.pnlProgress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlProgress.ImeMode")));
			this.pnlProgress.Location = ((System.Drawing.Point)(resources.GetObject("pnlProgress.Location")));
			this.pnlProgress.Name = "pnlProgress";
			this.pnlProgress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlProgress.RightToLeft")));
			this.pnlProgress.Size = ((System.Drawing.Size)(resources.GetObject("pnlProgress.Size")));
			this.pnlProgress.TabIndex = ((int)(resources.GetObject("pnlProgress.TabIndex")));
			this.pnlProgress.Text = resources.GetString("pnlProgress.Text");
			this.pnlProgress.Visible = ((bool)(resources.GetObject("pnlProgress.Visible")));
			// 
			// OnlineBackupStep1
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.pnlProgress);
			this.Controls.Add(this.ucDirsAndFilesProtect);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "OnlineBackupStep1";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.timerProgress)).EndInit();
			this.pnlProgress.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
		public delegate void FillProtectedDelegate();

		/// <summary>
		/// Off the UI thread it queues itself with BeginInvoke and returns at once, so the caller
		/// does not wait for the load. Start nodes are loaded only while the tree is empty.
		/// </summary>
		public void FillTree()
		{
			if (ucDirsAndFilesProtect.InvokeRequired)
			{
				System.Delegate de = new FillProtectedDelegate(FillTree);
				ucDirsAndFilesProtect.BeginInvoke(de);
				return;
			}
			using (NordaRix.WaitBox.ShowBox(Resources.PleaseWait, ParentForm))
			{
				if (ucDirsAndFilesProtect.TreeViewControl.Nodes.Count == 0)
				{
					ucDirsAndFilesProtect.LoadStartNodes();
				}
				FillProtectedList();
			}
		}

		/// <summary>
		/// The account's kilobytes become bytes: 1,048,576 KB gives 1,073,741,824, the designer's
		/// default. ReStart then recomputes the selected size against that limit.
		/// </summary>
		public void SetSpacesValues()
		{
			ucUltraProgress.UsedSpace = 0;
			ucUltraProgress.AccountSpace = Account.AvialableSpaceInKb * 1024;
			ucUltraProgress.AddSpace = 0;
			ucUltraProgress.UsedThisSpace = 0;
			ucUltraProgress.Update();
			ucUltraProgress.Invalidate();
			ReStart();
			Update();
			Invalidate();
		}

		/// <summary>
		/// Handlers are detached during loading so any ChangeState raised by LoadToManager does not
		/// trigger ReStart; after reattaching, a single Start runs if chkAuto is checked.
		/// </summary>
		public void FillProtectedList()
		{
			timerProgress.Elapsed -= new System.Timers.ElapsedEventHandler(timerProgress_Elapsed);
			_fsCacheProcess.FinishAsyncCalculate -= new EventHandler(FSCacheProcess_FinishAsyncCalculate);
			ProtectFileManager.ChangeState -= new PrinoVik.ProtectManager.ChangeStateEventHandler(FileManager_ChangeState);

			SOSLibrary.SosClasses.ProtectListsService.LoadToManager(Account.Login, ucDirsAndFilesProtect.ProtectManager, ucDirsAndFilesProtect.LiveProtectManager);
			// What was loaded is what WasChanged compares against.
			_protectedFolders.Clear();
			foreach (string dir in ProtectFileManager.SortedProtectedDirs)
				_protectedFolders.Add(PrinoVik.ProtectManager.SeppRemove(dir));
			_protectedFiles = ProtectFileManager.SortedProtectedFiles;
			
			timerProgress.Elapsed += new System.Timers.ElapsedEventHandler(timerProgress_Elapsed);
			_fsCacheProcess.FinishAsyncCalculate += new EventHandler(FSCacheProcess_FinishAsyncCalculate);
			ProtectFileManager.ChangeState += new PrinoVik.ProtectManager.ChangeStateEventHandler(FileManager_ChangeState);
			
			if (chkAuto.Checked)
			{
				Start();
			}
		}

		/// <summary>
		/// The snapshot is not refreshed here, so WasChanged keeps comparing against the list
		/// loaded by FillProtectedList.
		/// </summary>
		public void SaveProtectedList()
		{
			SysLog.Trace("Start SaveProtectedList");
			SOSLibrary.SosClasses.ProtectListsService.SaveProtectLists(Account.Login,
				ucDirsAndFilesProtect.ProtectManager,
				ucDirsAndFilesProtect.LiveProtectManager);
		}

		

		/// <summary>
		/// Both sides are sorted, so comparing counts and then entries position by position detects
		/// any difference. Example: snapshot [A, B], current [A, C]: counts match, index 1 differs,
		/// result true. Folders pass through SeppRemove on both sides.
		/// </summary>
		public bool WasChanged
		{
			get
			{
				StringCollection dirs = ucDirsAndFilesProtect.ProtectManager.SortedProtectedDirs;
				StringCollection files = ucDirsAndFilesProtect.ProtectManager.SortedProtectedFiles;

				if (_protectedFolders.Count != dirs.Count)
					return true;

				for(int i=0; i<_protectedFolders.Count;i++)
				{
					if (_protectedFolders[i] != PrinoVik.ProtectManager.SeppRemove(dirs[i]))
						return true;
				}

				if (_protectedFiles.Count != files.Count)
					return true;

				for(int i=0; i<_protectedFiles.Count;i++)
				{
					if (_protectedFiles[i] != files[i])
						return true;
				}
				
				return false;
			}
		}

		public ProtectManager ProtectFileManager
		{
			get
			{
				return ucDirsAndFilesProtect.ProtectManager;
			}
		}

		public FSCacheProcess CacheFileManager
		{
			get
			{
				return _fsCacheProcess;
			}
		}

		public bool IsCalculating
		{
			get
			{
				return _fsCacheProcess.IsRuning;
			}
		}

		public bool AutoCalculate
		{
			get
			{
				return chkAuto.Checked;
			}
		}

		/// <summary>
		/// The handler is called explicitly because setting Checked to a value it already has
		/// raises no CheckedChanged event.
		/// </summary>
		public void SetAutoCalculated()
		{
			chkAuto.Checked = true;
			chkAuto_CheckedChanged(chkAuto, new EventArgs());
		}

		public bool ExistSelectedItems()
		{
			return (ProtectFileManager.ProtectedDirsNotSorted.Count > 0)
				|| (ProtectFileManager.ProtectedFilesNotSorted.Count > 0);
		}

		/// <summary>
		/// Start uses StartCalc and ReStart uses ReStartCalc. Otherwise both clear the overflow
		/// latch and begin timer polling.
		/// </summary>
		public void Start()
		{
			lblAction.Text = Resources.Step1_Processing;
			_firedSizeOverflow = false;
			_fsCacheProcess.StartCalc(ProtectFileManager.SortedProtectedDirs,
				ProtectFileManager.SortedProtectedFiles);
			timerProgress.Start();
		}

		public void ReStart()
		{
			lblAction.Text = Resources.Step1_Processing;
			_firedSizeOverflow = false;
			_fsCacheProcess.ReStartCalc(ProtectFileManager.SortedProtectedDirs,
				ProtectFileManager.SortedProtectedFiles);
			timerProgress.Start();
		}

		/// <summary>
		/// Zeroing AddSpace makes IsSpaceExceeded false until the next calculation reports a size.
		/// </summary>
		public void Stop()
		{
			_fsCacheProcess.StopCalc();
			timerProgress.Stop();
			_firedSizeOverflow = true;
			lblAction.Text = "";
			ucUltraProgress.AddSpace = 0;
		}

		/// <summary>
		/// Stops polling before the calculation, and clears the label through Inv so it can be
		/// called from any thread; AddSpace is left as it was.
		/// </summary>
		public void StopNotWait()
		{
			timerProgress.Stop();
			_fsCacheProcess.StopCalcNotWait();
			_firedSizeOverflow = true;
			Inv(new MethodInvoker(delegate { lblAction.Text = ""; }));
		}

		#region Inv<T>() & Inv() functions

		internal delegate T InvDelegate<T>();
		/// <summary>
		/// Off the UI thread this blocks on Invoke and casts with as, so a result that is not a T
		/// becomes null. The MethodInvoker overload below uses BeginInvoke and returns before the
		/// delegate runs.
		/// </summary>
		internal T Inv<T>(InvDelegate<T> inv) where T : class
		{
			if (InvokeRequired)
				return this.Invoke(inv) as T;
			else
				return inv();
		}
		internal void Inv(MethodInvoker inv)
		{
			if (this.InvokeRequired)
				this.BeginInvoke(inv);
			else
				inv();
		}

		#endregion

		#endregion

		#region Control event handlers
		private void chkAuto_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkAuto.Checked)
			{
				lblAction.Text = Resources.Step1_Processing;
				Start();
			}
			else
			{
				lblAction.Text = "";
				Stop();
			}
		}

		/// <summary>
		/// With auto calculation on, each protect-list change restarts the size calculation.
		/// </summary>
		private void FileManager_ChangeState(object sender,
			PrinoVik.ProtectManager.ProtectEventArgs e)
		{
			if (chkAuto.Checked)
			{
				lblAction.Text = Resources.Step1_Processing;
				ReStart();
			}
		}

		/// <summary>
		/// Strictly greater: with AccountSpace 1,073,741,824, an AddSpace of exactly that value is
		/// not exceeded.
		/// </summary>
		public bool IsSpaceExceeded
		{
			get
			{
				return ucUltraProgress.AddSpace > ucUltraProgress.AccountSpace;
			}
		}

		/// <summary>
		/// Marshals with a blocking Invoke, so the worker waits until the UI shows the final size.
		/// </summary>
		private void FSCacheProcess_FinishAsyncCalculate(object sender, System.EventArgs e)
		{
			if (this.InvokeRequired)
			{
				Invoke(new EventHandler(FSCacheProcess_FinishAsyncCalculate),
					new object[] { sender, e });
				return;
			}

			timerProgress.Stop();
			ucUltraProgress.AddSpace = _fsCacheProcess.GetSize();
			lblAction.Text = Resources.Step1_Calculated;

			if (IsSpaceExceeded)
			{
				OnSizeOverflow();
			}
		}

		/// <summary>
		/// SynchronizingObject is this page, so the handler runs on the UI thread. Stopping the
		/// timer on overflow keeps it from re-checking every tick.
		/// </summary>
		private void timerProgress_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			ucUltraProgress.AddSpace = _fsCacheProcess.GetSize();
			if (IsSpaceExceeded)
			{
				timerProgress.Stop();
				OnSizeOverflow();
			}
		}

		/// <summary>
		/// Propagates the colour to the three child controls drawn on the progress panel.
		/// </summary>
		public override Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				base.ForeColor = value;
				chkAuto.ForeColor = value;
				lblAction.ForeColor = value;
				ucUltraProgress.ForeColor = value;
			}
		}
		#endregion
		#region Title & Desc
		public virtual string Title
		{
			get
			{
				return CyveTix.Properties.VALSAFENResources.OnlineBackupStep1_Title;
			}
		}

		/// <summary>
		/// The resource text is a format string filled with the application name.
		/// </summary>
		public virtual string Desc
		{
			get
			{
				return string.Format(CyveTix.Properties.VALSAFENResources.OnlineBackupStep1_Desc,
					AppSettings.ApplicationName);
			}
		}
		#endregion
		#region Controls declaration
		public NordaRix.PictureCheckBox chkAuto;
		private System.Timers.Timer timerProgress;
		protected NordaRix.UltraProgress ucUltraProgress;
		protected System.Windows.Forms.Label lblAction;
		public PrinoVik.DirsAndFilesProtect ucDirsAndFilesProtect;
		private PrinoVik.FSProviders.FSDataProvider ucFSDataProvider;
		private PrinoVik.FSProviders.FSImagesProvider ucFSImagesProvider;
		protected System.Windows.Forms.Panel pnlProgress;
		#endregion

	}
}
