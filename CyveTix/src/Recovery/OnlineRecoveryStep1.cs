/*
 * The step lets the user pick one backup day on a calendar and set a file search filter while a
 * per-account service refreshes recovery data from the server. LoadValues and the ready click both
 * call StartUpdateRecoverData, which puts the wait button and calendar into a waiting state and
 * starts the service with LoadRecoveryDataService_Finish as its callback. Finish restores both
 * controls, reloads the bolded backup dates and shows any error the service recorded. Each handler
 * looks up the service for the account held in m_Account, which is set through UserAccount. While
 * the service reports it is running, valWaitLoadData fails and AllowNext returns false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Account = SOSLibrary.Account;
using Filter = SOSLibrary.SosClasses.Filter;
using RecoverDB = SOSLibrary.SosClasses.RecoverDB;
using RefreshDataResult = SOSLibrary.RecoveryInfo.RefreshDataResult;
using RefreshDataFromServerFinishEventHandler = SOSLibrary.RecoveryInfo.RefreshDataFromServerFinishEventHandler;
using LoadRecoveryDataService = SOSLibrary.RecoveryInfo.LoadRecoveryDataService;
using AppSettings = LanriVo.AppSettings;
using ImageResource = LanriVo.ImageResource;
using SysLog = LanriVo.SysLog;
using WaitButton = NordaRix.WaitButton;
using ValidatorControls = NordaRix.ValidatorControls;
namespace CyveTix.Recovery
{
	/// <summary>
	/// Summary description for BackupCalendar.
	/// </summary>
	public class BackupCalendar : MonthCalendar
	{
		/// <summary>
		/// Adding the calendar to the container means disposing that container also disposes the
		/// calendar.
		/// </summary>
		public BackupCalendar(System.ComponentModel.IContainer container) : base()
		{

			//Required for Windows.Forms Class Composition Designer support
			container.Add(this);

			//This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

		public BackupCalendar() : base()
		{

			//This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		//UserControl overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			// Child components are released only on an explicit Dispose, not on the finalizer
			// path.
			if (disposing)
			{
				if (!object.ReferenceEquals(components, null))
				{
					components.Dispose();
				}
			}
            base.Dispose(disposing);
        }

		//Required by the Windows.Forms Designer
		private System.ComponentModel.Container components = null;

		//NOTE: The following procedure is required by the Windows.Forms Designer
		//It can be modified using the Windows.Forms Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
			this.Font = new System.Drawing.Font("Tahoma", (float) 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, (byte) (204));
			//
			//BackupCalendar
			//

			components = new System.ComponentModel.Container();
		}
	}

    /// <summary>
    /// Step 1 of the Online Recovery wizard.
    /// </summary>
    public class OnlineRecoveryStep1 : BaseWizardStep, ISOSWizardStep
    {
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Limited to one selected day by MaxSelectionCount, and its selection is copied into
		/// ucSearchFile.
		/// </summary>
		protected BackupCalendar mcBackups;
		protected NordaRix.WaitButton ucWaitButton;
		protected SearchFiles ucSearchFile;
	    /// <summary>
	    /// Account whose backup dates and recovery service this step uses; it is assigned only
	    /// through UserAccount.
	    /// </summary>
	    Account m_Account;
		protected NordaRix.InfoBox lblHeader;
		ValidatorControls.ValidationSummary ucValidationSummary;
		private ValidatorControls.CustomValidator valWaitLoadData;


        public OnlineRecoveryStep1()
        {
            //This call is required by the Windows.Forms Designer.
            InitializeComponent();

			// Double buffering together with AllPaintingInWmPaint and UserPaint reduces flicker
			// when the step repaints on resize.
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			// An alpha of 0 is only accepted because SupportsTransparentBackColor is set above.
			// Without that style the BackColor setter throws ArgumentException.
			BackColor = Color.FromArgb(0, 0, 0, 0);

			// Bolds each day returned for the account; Finish repeats this after every refresh.
			mcBackups.BoldedDates = RecoverDB.GetBackupDates(m_Account);

			// The designer sets both pictures to null, so the images are assigned here at run
			// time.
			ucWaitButton.WaitPicture = ImageResource.WaitAjaxBig;
			ucWaitButton.ReadyPicture = ImageResource.Refresh;

        }

        public Account UserAccount
        {
            set
            {
                m_Account = value;
            }
        }

		public override bool LoadValues()
		{
			// Each load of the step starts a server refresh, and the step always reports a
			// successful load.
			StartUpdateRecoverData();
			return true;
		}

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
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OnlineRecoveryStep1));
			this.lblHeader = new NordaRix.InfoBox();
			this.mcBackups = new CyveTix.Recovery.BackupCalendar(components);
			this.ucSearchFile = new CyveTix.Recovery.SearchFiles();
			this.ucWaitButton = new NordaRix.WaitButton();
			this.ucValidationSummary = new NordaRix.ValidatorControls.ValidationSummary();
			this.valWaitLoadData = new NordaRix.ValidatorControls.CustomValidator(components);
			this.SuspendLayout();
			//
			//lblHeader
			//
			this.lblHeader.AccessibleDescription = resources.GetString("lblHeader.AccessibleDescription");
			this.lblHeader.AccessibleName = resources.GetString("lblHeader.AccessibleName");
			this.lblHeader.AllowBold = false;
			this.lblHeader.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("lblHeader.Anchor")));
			this.lblHeader.AutoScroll = ((bool) (resources.GetObject("lblHeader.AutoScroll")));
			this.lblHeader.AutoScrollMargin = ((System.Drawing.Size) (resources.GetObject("lblHeader.AutoScrollMargin")));
			this.lblHeader.AutoScrollMinSize = ((System.Drawing.Size) (resources.GetObject("lblHeader.AutoScrollMinSize")));
			this.lblHeader.BackColor = System.Drawing.Color.Transparent;
			this.lblHeader.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("lblHeader.BackgroundImage")));
			this.lblHeader.BorderColor = System.Drawing.Color.Black;
			this.lblHeader.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("lblHeader.Dock")));
			this.lblHeader.Enabled = ((bool) (resources.GetObject("lblHeader.Enabled")));
			this.lblHeader.Font = ((System.Drawing.Font) (resources.GetObject("lblHeader.Font")));
			this.lblHeader.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("lblHeader.ImeMode")));
			this.lblHeader.InfoImage = null;
			this.lblHeader.Location = ((System.Drawing.Point) (resources.GetObject("lblHeader.Location")));
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("lblHeader.RightToLeft")));
			this.lblHeader.Rtf = CyveTix.Properties.Resources.OnlineRecoveryStep1_DescTop;
			this.lblHeader.Size = ((System.Drawing.Size) (resources.GetObject("lblHeader.Size")));
			this.lblHeader.TabIndex = ((int) (resources.GetObject("lblHeader.TabIndex")));
			this.lblHeader.Visible = ((bool) (resources.GetObject("lblHeader.Visible")));
			//
			//mcBackups
			//
			this.mcBackups.AccessibleDescription = resources.GetString("mcBackups.AccessibleDescription");
			this.mcBackups.AccessibleName = resources.GetString("mcBackups.AccessibleName");
			this.mcBackups.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("mcBackups.Anchor")));
			this.mcBackups.AnnuallyBoldedDates = ((System.DateTime[]) (resources.GetObject("mcBackups.AnnuallyBoldedDates")));
			this.mcBackups.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("mcBackups.BackgroundImage")));
			this.mcBackups.BoldedDates = ((System.DateTime[]) (resources.GetObject("mcBackups.BoldedDates")));
			this.mcBackups.CalendarDimensions = ((System.Drawing.Size) (resources.GetObject("mcBackups.CalendarDimensions")));
			this.mcBackups.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("mcBackups.Dock")));
			this.mcBackups.Enabled = ((bool) (resources.GetObject("mcBackups.Enabled")));
			this.mcBackups.FirstDayOfWeek = ((System.Windows.Forms.Day) (resources.GetObject("mcBackups.FirstDayOfWeek")));
			this.mcBackups.Font = ((System.Drawing.Font) (resources.GetObject("mcBackups.Font")));
			this.mcBackups.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("mcBackups.ImeMode")));
			this.mcBackups.Location = ((System.Drawing.Point) (resources.GetObject("mcBackups.Location")));
			this.mcBackups.MaxSelectionCount = 1;
			this.mcBackups.MonthlyBoldedDates = ((System.DateTime[]) (resources.GetObject("mcBackups.MonthlyBoldedDates")));
			this.mcBackups.Name = "mcBackups";
			this.mcBackups.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("mcBackups.RightToLeft")));
			this.mcBackups.ShowWeekNumbers = ((bool) (resources.GetObject("mcBackups.ShowWeekNumbers")));
			this.mcBackups.Size = ((System.Drawing.Size) (resources.GetObject("mcBackups.Size")));
			this.mcBackups.TabIndex = ((int) (resources.GetObject("mcBackups.TabIndex")));
			this.mcBackups.TitleBackColor = Color.FromArgb((int) (46), (int) (106), (int) (168));
			this.mcBackups.Visible = ((bool) (resources.GetObject("mcBackups.Visible")));
			this.mcBackups.DateSelected += this.mcBackups_DateSelected;
			//
			//ucSearchFile
			//
			this.ucSearchFile.AccessibleDescription = resources.GetString("ucSearchFile.AccessibleDescription");
			this.ucSearchFile.AccessibleName = resources.GetString("ucSearchFile.AccessibleName");
			this.ucSearchFile.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("ucSearchFile.Anchor")));
			this.ucSearchFile.AutoScroll = ((bool) (resources.GetObject("ucSearchFile.AutoScroll")));
			this.ucSearchFile.AutoScrollMargin = ((System.Drawing.Size) (resources.GetObject("ucSearchFile.AutoScrollMargin")));
			this.ucSearchFile.AutoScrollMinSize = ((System.Drawing.Size) (resources.GetObject("ucSearchFile.AutoScrollMinSize")));
			this.ucSearchFile.BackColor = System.Drawing.Color.Transparent;
			this.ucSearchFile.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("ucSearchFile.BackgroundImage")));
			this.ucSearchFile.BoldLabels = false;
			this.ucSearchFile.Controls.Add(this.ucSearchFile.DescriptionBox);
			this.ucSearchFile.DescriptionBox.AccessibleDescription = resources.GetString("ucSearchFile.DescriptionBox.AccessibleDescription");
			this.ucSearchFile.DescriptionBox.AccessibleName = resources.GetString("ucSearchFile.DescriptionBox.AccessibleName");
			this.ucSearchFile.DescriptionBox.AllowBold = false;
			this.ucSearchFile.DescriptionBox.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("ucSearchFile.DescriptionBox.Anchor")));
			this.ucSearchFile.DescriptionBox.AutoScroll = ((bool) (resources.GetObject("ucSearchFile.DescriptionBox.AutoScroll")));
			this.ucSearchFile.DescriptionBox.AutoScrollMargin = ((System.Drawing.Size) (resources.GetObject("ucSearchFile.DescriptionBox.AutoScrollMargin")));
			this.ucSearchFile.DescriptionBox.AutoScrollMinSize = ((System.Drawing.Size) (resources.GetObject("ucSearchFile.DescriptionBox.AutoScrollMinSize")));
			this.ucSearchFile.DescriptionBox.BackColor = System.Drawing.Color.Transparent;
			this.ucSearchFile.DescriptionBox.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("ucSearchFile.DescriptionBox.BackgroundImage")));
			this.ucSearchFile.DescriptionBox.BorderColor = System.Drawing.Color.Black;
			this.ucSearchFile.DescriptionBox.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("ucSearchFile.DescriptionBox.Dock")));
			this.ucSearchFile.DescriptionBox.Enabled = ((bool) (resources.GetObject("ucSearchFile.DescriptionBox.Enabled")));
			this.ucSearchFile.DescriptionBox.Font = ((System.Drawing.Font) (resources.GetObject("ucSearchFile.DescriptionBox.Font")));
			this.ucSearchFile.DescriptionBox.ImageMarginLeft = 10;
			this.ucSearchFile.DescriptionBox.ImageMarginTop = 10;
			this.ucSearchFile.DescriptionBox.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("ucSearchFile.DescriptionBox.ImeMode")));
			this.ucSearchFile.DescriptionBox.InfoImage = null;
			this.ucSearchFile.DescriptionBox.Location = ((System.Drawing.Point) (resources.GetObject("ucSearchFile.DescriptionBox.Location")));
			this.ucSearchFile.DescriptionBox.Name = "lblDescription";
			this.ucSearchFile.DescriptionBox.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("ucSearchFile.DescriptionBox.RightToLeft")));
			this.ucSearchFile.DescriptionBox.Rtf = CyveTix.Properties.Resources.OnlineRecoveryStep1_DescBot;
			this.ucSearchFile.DescriptionBox.Size = ((System.Drawing.Size) (resources.GetObject("ucSearchFile.DescriptionBox.Size")));
			this.ucSearchFile.DescriptionBox.TabIndex = ((int) (resources.GetObject("ucSearchFile.DescriptionBox.TabIndex")));
			this.ucSearchFile.DescriptionBox.TextMarginRigth = 20;
			this.ucSearchFile.DescriptionBox.TextMarginTop = 15;
			this.ucSearchFile.DescriptionBox.Visible = ((bool) (resources.GetObject("ucSearchFile.DescriptionBox.Visible")));
			this.ucSearchFile.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("ucSearchFile.Dock")));
			this.ucSearchFile.Enabled = ((bool) (resources.GetObject("ucSearchFile.Enabled")));
			this.ucSearchFile.Font = ((System.Drawing.Font) (resources.GetObject("ucSearchFile.Font")));
			this.ucSearchFile.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("ucSearchFile.ImeMode")));
			this.ucSearchFile.Location = ((System.Drawing.Point) (resources.GetObject("ucSearchFile.Location")));
			this.ucSearchFile.Name = "ucSearchFile";
			this.ucSearchFile.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("ucSearchFile.RightToLeft")));
			this.ucSearchFile.Size = ((System.Drawing.Size) (resources.GetObject("ucSearchFile.Size")));
			this.ucSearchFile.TabIndex = ((int) (resources.GetObject("ucSearchFile.TabIndex")));
			this.ucSearchFile.TextBoxForeColor = System.Drawing.SystemColors.ControlText;
			this.ucSearchFile.Visible = ((bool) (resources.GetObject("ucSearchFile.Visible")));
			//
			//ucWaitButton
			//
			this.ucWaitButton.AccessibleDescription = resources.GetString("ucWaitButton.AccessibleDescription");
			this.ucWaitButton.AccessibleName = resources.GetString("ucWaitButton.AccessibleName");
			this.ucWaitButton.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("ucWaitButton.Anchor")));
			this.ucWaitButton.AutoScroll = ((bool) (resources.GetObject("ucWaitButton.AutoScroll")));
			this.ucWaitButton.AutoScrollMargin = ((System.Drawing.Size) (resources.GetObject("ucWaitButton.AutoScrollMargin")));
			this.ucWaitButton.AutoScrollMinSize = ((System.Drawing.Size) (resources.GetObject("ucWaitButton.AutoScrollMinSize")));
			this.ucWaitButton.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("ucWaitButton.BackgroundImage")));
			this.ucWaitButton.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("ucWaitButton.Dock")));
			this.ucWaitButton.Enabled = ((bool) (resources.GetObject("ucWaitButton.Enabled")));
			this.ucWaitButton.Font = ((System.Drawing.Font) (resources.GetObject("ucWaitButton.Font")));
			this.ucWaitButton.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("ucWaitButton.ImeMode")));
			this.ucWaitButton.LinkAreaReady = ((System.Windows.Forms.LinkArea) (resources.GetObject("ucWaitButton.LinkAreaReady")));
			this.ucWaitButton.LinkAreaWait = ((System.Windows.Forms.LinkArea) (resources.GetObject("ucWaitButton.LinkAreaWait")));
			this.ucWaitButton.Location = ((System.Drawing.Point) (resources.GetObject("ucWaitButton.Location")));
			this.ucWaitButton.Name = "ucWaitButton";
			this.ucWaitButton.ReadyPicture = null;
			this.ucWaitButton.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("ucWaitButton.RightToLeft")));
			this.ucWaitButton.Size = ((System.Drawing.Size) (resources.GetObject("ucWaitButton.Size")));
			this.ucWaitButton.State = NordaRix.WaitButton.WaitState.READY;
			this.ucWaitButton.TabIndex = ((int) (resources.GetObject("ucWaitButton.TabIndex")));
			this.ucWaitButton.TextReady = resources.GetString("ucWaitButton.TextReady");
			this.ucWaitButton.TextWait = resources.GetString("ucWaitButton.TextWait");
			this.ucWaitButton.Visible = ((bool) (resources.GetObject("ucWaitButton.Visible")));
			this.ucWaitButton.WaitPicture = null;
			this.ucWaitButton.WaitClick += this.ucWaitButton_WaitClick;
			this.ucWaitButton.ReadyClick += this.ucWaitButton_ReadyClick;
			//
			//ucValidationSummary
			//
			this.ucValidationSummary.ContainerControl = (ContainerControl) this;
			//
			//valWaitLoadData
			//
			this.valWaitLoadData.AccessibleDescription = resources.GetString("valWaitLoadData.AccessibleDescription");
			this.valWaitLoadData.AccessibleName = resources.GetString("valWaitLoadData.AccessibleName");
			this.valWaitLoadData.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("valWaitLoadData.Anchor")));
			this.valWaitLoadData.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("valWaitLoadData.BackgroundImage")));
			this.valWaitLoadData.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("valWaitLoadData.Dock")));
			this.valWaitLoadData.Enabled = ((bool) (resources.GetObject("valWaitLoadData.Enabled")));
			this.valWaitLoadData.ErrorMessage = resources.GetString("valWaitLoadData.ErrorMessage");
			this.valWaitLoadData.Font = ((System.Drawing.Font) (resources.GetObject("valWaitLoadData.Font")));
			this.valWaitLoadData.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("valWaitLoadData.ImeMode")));
			this.valWaitLoadData.Location = ((System.Drawing.Point) (resources.GetObject("valWaitLoadData.Location")));
			this.valWaitLoadData.Name = "valWaitLoadData";
			this.valWaitLoadData.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("valWaitLoadData.RightToLeft")));
			this.valWaitLoadData.Size = ((System.Drawing.Size) (resources.GetObject("valWaitLoadData.Size")));
			this.valWaitLoadData.TabIndex = ((int) (resources.GetObject("valWaitLoadData.TabIndex")));
			this.valWaitLoadData.Text = resources.GetString("valWaitLoadData.Text");
			this.valWaitLoadData.OnIsValid += new ValidatorControls.CustomValidator.IsValidEventHandler(this.valWaitLoadData_OnIsValid);
			//
			//OnlineRecoveryStep1
			//
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool) (resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size) (resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size) (resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.valWaitLoadData);
			this.Controls.Add(this.ucWaitButton);
			this.Controls.Add(this.mcBackups);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.ucSearchFile);
			this.Enabled = ((bool) (resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font) (resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point) (resources.GetObject("$this.Location")));
			this.Name = "OnlineRecoveryStep1";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size) (resources.GetObject("$this.Size")));
			this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Copies the chosen day into the search control, whose SearchFilter this step exposes.
        /// </summary>
        private void mcBackups_DateSelected(object sender, DateRangeEventArgs e)
        {
            // MaxSelectionCount is 1, so SelectionEnd is the one selected day.
            ucSearchFile.SelectedDate = mcBackups.SelectionEnd;
        }


        private void LoadRecoveryDataService_Finish(RefreshDataResult result)
        {
            // Finish can be raised off the UI thread, so the call is re-run on the control's
            // thread through Invoke. Invoke blocks the caller until this handler, message box
            // included, has returned. The step of a closed wizard stays attached and has no handle:
            // Windows then answers InvokeRequired false, Mono true, and Invoke would throw.
            if (InvokeRequired && IsHandleCreated)
            {
                SysLog.Trace("LoadRecoveryDataService_Finish Invoke Required");
                RefreshDataFromServerFinishEventHandler d = new RefreshDataFromServerFinishEventHandler(LoadRecoveryDataService_Finish);
                object[] args = { result };
                // Re-enters this method with the same result on the UI thread, where
                // InvokeRequired is false, so the code below runs once there.
                Invoke(d, args);
                return;
            }
            else
            {
                SysLog.Trace("LoadRecoveryDataService_Finish Invoke Not Required");
            }

            // Undoes the waiting state set by StartUpdateRecoverData.
            ucWaitButton.State = WaitButton.WaitState.READY;
			mcBackups.Enabled = true;

			// Re-read after each refresh so the bolded days match the data just loaded.
			mcBackups.BoldedDates = RecoverDB.GetBackupDates(m_Account);
			Update();// repinta despues del invoke anterior.
			Invalidate();
			
			// The service is looked up again by account to read the error left by the refresh.
			LoadRecoveryDataService ircds = LoadRecoveryDataService.GetService(m_Account);

			// An empty LastError means the refresh ended without error. Only text containing
			// "Timeout expired" gets the timeout message, and any other text is appended to the
			// general error message.
			if (ircds.LastError.Length > 0)
			{
				// For example, a LastError of "Timeout expired. The operation did not complete"
				// contains the phrase and gets the timeout message.
				if (ircds.LastError.IndexOf("Timeout expired") != -1)
				{
					// Timeout expired
					NordaRix.SOSMessageBox.Show(this, string.Format(CyveTix.Properties.Resources.MB_RecoveryInfoTimeoutExpired, AppSettings.ApplicationName), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					// The application name fills the placeholder in the format string, and the raw
					// error text follows it directly.
					NordaRix.SOSMessageBox.Show(this, string.Format(CyveTix.Properties.Resources.MB_ErrorRefreshFromServer, AppSettings.ApplicationName) + ircds.LastError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
        }

		private void ucWaitButton_ReadyClick(object sender, EventArgs e)
		{
			StartUpdateRecoverData();
		}

        /// <summary>
        /// While the button is in its wait state it raises WaitClick instead of ReadyClick.
        /// </summary>
        private void ucWaitButton_WaitClick(object sender, EventArgs e)
        {
			LoadRecoveryDataService ircds = LoadRecoveryDataService.GetService(m_Account);
			// A click in the wait state asks the running refresh to stop. In this class the button
			// goes back to ready only when Finish runs.
			ircds.Stop();
        }
		public Filter SearchFilter
		{
			get
			{
				return ucSearchFile.SearchFilter;
			}
		}

		/// <summary>
		/// Reference to the following wizard step; this class only stores and returns it.
		/// </summary>
		public OnlineRecoveryStep2 Step2
		{
			set
			{
				_step2 = value;
			}
			get
			{
				return _step2;
			}
		}

		/// <summary>
		/// Text comes from VALSAFENResources in the culture captured when that type was first used.
		/// </summary>
		public virtual string Title
		{
			get
			{
				return CyveTix.Properties.VALSAFENResources.OnlineRecoveryStep1_Title;
			}
		}

		/// <summary>
		/// For example, a text of "Restore files with SOS" and an application name of "Backup" give
		/// "Restore files with Backup".
		/// </summary>
		public virtual string Desc
		{
			get
			{
				// Replace is ordinal and case-sensitive. Every "SOS" in the text, also inside
				// longer words, becomes the application name.
				return CyveTix.Properties.VALSAFENResources.OnlineRecoveryStep1_Details.Replace("SOS", LanriVo.AppSettings.ApplicationName);
			}
		}

		private OnlineRecoveryStep2 _step2;

		/// <summary>
		/// The button and calendar are switched to their waiting state before Start, so no date can
		/// be picked while data loads, and Finish reverses both when it runs.
		/// </summary>
		private void StartUpdateRecoverData()
		{
			ucWaitButton.State = WaitButton.WaitState.WAIT;
			mcBackups.Enabled = false;
			Update();
			Invalidate();

			LoadRecoveryDataService ircds = LoadRecoveryDataService.GetService(m_Account);

			// Start is handed this handler. It is removed from Finish first so that repeated
			// refreshes, from LoadValues and from the refresh button, do not leave it attached
			// more than once.
			ircds.Finish -= LoadRecoveryDataService_Finish;
			ircds.Start(LoadRecoveryDataService_Finish);
			// Repaints again after Start so the waiting state is shown while the service works.
			Invalidate();
            Update();
        }

		/// <summary>
		/// The summary runs the validators of this control, where valWaitLoadData reports failure
		/// while a refresh is running.
		/// </summary>
		public override bool AllowNext()
		{
			return ucValidationSummary.IsValid();
		}

		private void valWaitLoadData_OnIsValid(object sender, ValidatorControls.CustomValidator.IsValidEventArgs args)
		{
			LoadRecoveryDataService ircds = LoadRecoveryDataService.GetService(m_Account);
			// Next stays blocked for as long as the service reports it is running, because
			// AllowNext asks the validation summary and this validator answers it.
			args.IsValid = !ircds.IsRuning;
		}

		/// <summary>
		/// Setting the color passes it on to the header, the wait button and the search control;
		/// getting returns only this control's own color.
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
				lblHeader.ForeColor = value;
				ucWaitButton.ForeColor = value;
				ucSearchFile.ForeColor = value;
			}
		}
	}
}
