/*
 * Hosts a backup and restore wizard inside a user control. It stacks an ActiveX backup component
 * with three child controls, for the schedule time, the schedule list and the summary, and the
 * StepControlValue setter shows one of them at a time. The host drives the wizard through the Load
 * methods, Back, Next and Cancel. The container turns the component's events into its own button,
 * page, focus and Exit events for the host. StartValue, _nextPage, _editScheduler, the
 * external-edit flag and the parsed mode and file fields are shared across handlers and decide
 * where Back and Next lead. Scheduled tasks are saved through TaskService from BackupFinished or
 * from Next on the edit-schedule step, using the fields filled by SetDefaultScheduledTaskName.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TaskScheduler;
using System.Reflection;
using AxLocalBackupLib;
using CyveTix;
using LanriVo;
using System.Resources;
using SOSLibrary.TaskSheduler;
using NordaRix;

namespace LocalBackup
{
    /// <summary>
    /// All four child controls are added to the same container. Step changes made by this class go
    /// through StepControlValue, which picks the visible control and tells the host which buttons
    /// and page to show.
    /// </summary>
    public class LocalBackupContainer : System.Windows.Forms.UserControl
	{
        #region private variables
        /// <summary>
        /// Backup file path parsed from scheduler parameters or from the component's DoShowSchedule
        /// event. It is passed to every SaveTaskLocalBackup call and is used for the file-busy
        /// check before a file set is edited.
        /// </summary>
        private string _pwcsFileName = string.Empty;
        /// <summary>
        /// Mode field parsed from the same parameter string. It is the literal "default" when the
        /// string has no quote-space-quote separator, and empty when parsing fails.
        /// </summary>
        private string _pwcsBackupMode = string.Empty;

        /// <summary>
        /// Default name offered on the Schedule step, derived from the backup file name without its
        /// extension. It is emptied when the list's New button starts a fresh schedule.
        /// </summary>
        private string _defaultScheduledTaskName = string.Empty;
        /// <summary>
        /// True for the backup flow and false for restore. In restore mode SetButtonProperties
        /// takes button visibility from the component instead of applying its own rule for the Back
        /// button.
        /// </summary>
        private bool _isBackupMode = true;
        #endregion private variables
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// ActiveX backup component. It hosts the file-set, filter, settings and restore pages and
        /// raises most of the events handled in this class.
        /// </summary>
        internal AxLocalBackupLib.AxAxLocalBackup ucAxAxLocalBackup;
        private LocalBackup.ScheduleSet ucScheduleSet;
        private LocalBackup.BackupTime ucBackupTime;
        private LocalWizardSummary ucLocalWizardSummary;
        #region private enumeration
        /// <summary>
        /// Records how the current session began. FromManage is set each time the schedule list is
        /// entered, and it later picks the Back targets and the summary's result type.
        /// </summary>
        private enum StartEnum
        {
            FromWizard,
            FromManage
        }

        /// <summary>
        /// The step the container is on. The LocalBackup, EditFileSet,
        /// AddModifyFileExclusionFilters and MiscBackupSettings steps show the ActiveX component;
        /// the other steps show one of the child controls.
        /// </summary>
        private enum StepControlEnum
        {
            LocalBackup,
            Schedule,
            ManageSchedule,
            EditSchedule,
            EditFileSet,
            Summary,
            AddModifyFileExclusionFilters,
            MiscBackupSettings
        }
        #endregion private enumeration
        #region private variables
        /// <summary>
        /// Plain wrapper around _startControl. Unlike StepControlValue, assigning it has no side
        /// effects.
        /// </summary>
        private StartEnum StartValue
        {
            get { return _startControl;}
            set{_startControl = value;}
        }
        private StartEnum _startControl;
        private StepControlEnum _stepControl;

        /// <summary>
        /// Setting this property does more than store a value: it switches which child control is
        /// visible and raises button and page events, so assignment order relative to other state
        /// (ScheduleName, StartValue) matters.
        /// </summary>
        private StepControlEnum StepControlValue
        {
            get { return _stepControl; }
            set
            {
                _stepControl = value;
                switch (_stepControl)
                {
                    //show LocalBackupLib
                    case StepControlEnum.LocalBackup:
                    case StepControlEnum.EditFileSet:
                    case StepControlEnum.AddModifyFileExclusionFilters:
                    case StepControlEnum.MiscBackupSettings:
                        // Steps hosted by the component only show the component. The plain
                        // LocalBackup step sends no Next caption of its own and leaves the buttons
                        // to the component's button and page events.
                        ucBackupTime.Visible = false;
                        AxLocalBackup.Show();
                        ucScheduleSet.Visible = false;
                        ucLocalWizardSummary.Visible = false;
                        // The filter and settings dialogs get a Save caption and EditFileSet gets
                        // Finish, each enabled and visible, matching what Next does on those
                        // steps.
                        if (_stepControl == StepControlEnum.AddModifyFileExclusionFilters ||
                            _stepControl == StepControlEnum.MiscBackupSettings)
                            OnChangeNextButton(new ChangeButtonEventArgs(LocalBackup.Properties.Resources.Buttons_Save, true, true));
                        else if (_stepControl == StepControlEnum.EditFileSet)
                            OnChangeNextButton(new ChangeButtonEventArgs(LocalBackup.Properties.Resources.Buttons_Finish, true, true));
                        break;
                    case StepControlEnum.Schedule:
                    case StepControlEnum.EditSchedule:
                        ucBackupTime.Visible = true;
                        // OnChangeButton is called right after the time control becomes visible,
                        // so its button state reaches the host while the control is showing.
                        ucBackupTime.OnChangeButton();
                        AxLocalBackup.Hide();
                        ucScheduleSet.Visible = false;
                        ucLocalWizardSummary.Visible = false;
                        // Only a fresh Schedule step with no name gets the default; an existing
                        // name or an edit is left untouched.
                        if (_stepControl == StepControlEnum.Schedule && ucBackupTime.ScheduleName == string.Empty)
                        {
                            ucBackupTime.ScheduleName =
                            this._defaultScheduledTaskName;
                        }

                        // Editing an existing schedule finishes on this page, so Next shows Finish
                        // and the edit page id is announced. Creating a schedule continues, so it
                        // shows Next and the schedule page id.
                        if (_stepControl == StepControlEnum.EditSchedule)
                        {
                            OnWizardPageChanged(new WizardPageChangedEventArgs(WizardPages.EditScedulePage));
                            OnChangeNextButton(new ChangeButtonEventArgs(LocalBackup.Properties.Resources.Buttons_Finish, true, true));
                        }
                        else
                        {
                            OnWizardPageChanged(new WizardPageChangedEventArgs(WizardPages.BackupSchedulePage));
                            OnChangeNextButton(new ChangeButtonEventArgs(LocalBackup.Properties.Resources.Buttons_Next, true, true));
                        }
                        break;
                    case StepControlEnum.ManageSchedule:
                        ucBackupTime.Visible = false;
                        // LoadData runs on every entry into this step, so the list reflects tasks
                        // saved or deleted in earlier steps.
                        ucScheduleSet.LoadData();
                        AxLocalBackup.Hide();
                        ucScheduleSet.Visible = true;
                        ucLocalWizardSummary.Visible = false;
                        // Back stays enabled and visible. Next is disabled and hidden, since the
                        // list's own buttons (edit, edit file set, new) start the next actions.
                        OnChangeBackButton(new ChangeButtonEventArgs(null, true, true));
                        OnChangeNextButton(new ChangeButtonEventArgs(null, false, false));
                        OnWizardPageChanged(new WizardPageChangedEventArgs(WizardPages.BackupManageSchedules));
                        // Entering the schedule list marks the session as FromManage, which later
                        // decides Back behaviour and the Summary result type.
                        StartValue = StartEnum.FromManage;
                        break;
                    case StepControlEnum.Summary:
                        ucBackupTime.Visible = false;
                        AxLocalBackup.Hide();
                        ucScheduleSet.Visible = false;
                        // With scheduling disabled, a task time is not passed to the summary and
                        // the "do not run now" choice is not offered, since the backup would
                        // otherwise never run.
                        ucLocalWizardSummary.AllowNotRunNow = !ucBackupTime.DisableSchedule;

                        switch (this.StartValue)
                        {
                            case StartEnum.FromManage:
                                ucLocalWizardSummary.GetResultType = LocalWizardSummary.ResultType.GoToManageShedule;
                                break;
                            case StartEnum.FromWizard:
                                ucLocalWizardSummary.GetResultType = LocalWizardSummary.ResultType.GoToHomePage;
                                break;
                            default:
                                // StartEnum has only two values, so this is reached only if a new
                                // value is added without a case here.
                                throw new NotSupportedException();
                        }

                        // The summary is rebuilt on every entry from the component's current
                        // folders, files, incremental flag and backup name. The task time is
                        // passed as null when scheduling is disabled.
                        ucLocalWizardSummary.LoadData(AxLocalBackup.GetFolderList(), AxLocalBackup.GetFilelist(), AxLocalBackup.GetIsIncremental(), AxLocalBackup.GetBackupName(), ucBackupTime.DisableSchedule ? null : ucBackupTime.GetTaskTime());
                        ucLocalWizardSummary.Visible = true;
                        OnChangeNextButton(new ChangeButtonEventArgs(LocalBackup.Properties.Resources.Buttons_Finish, true, true));
                        OnWizardPageChanged(new WizardPageChangedEventArgs(WizardPages.SummaryPage));
                        break;
                }
            }
        }
        #endregion private variables
        #region public variables
	    /// <summary>
	    /// Internal alias for the component field; the class reaches the component through this
	    /// alias, except in Back and ForeColor.
	    /// </summary>
	    private AxLocalBackupLib.AxAxLocalBackup AxLocalBackup
        {
            get { return ucAxAxLocalBackup; }
        }
        #endregion public variables

        #region public methods
        /// <summary>
        /// Path of the runner program as reported by the component. The same value becomes the
        /// program of each saved task and is started directly when a run-now has no task.
        /// </summary>
        public string BackupRunnerPath
        {
            get
            {
                return AxLocalBackup.BackupRunner;
            }
        }
        #endregion public methods
    #region custom events

        #region WizardPageChanged - custom event handling code
        /// <summary>
        /// Raised with page ids from the component and with page ids this class chooses for its own
        /// steps.
        /// </summary>
        public event WizardPageChangedHandler WizardPageChanged;
        protected virtual void OnWizardPageChanged(WizardPageChangedEventArgs e)
        {
            if (WizardPageChanged != null)
            {
                WizardPageChanged(this, e);
            }
            // Remembers the last announced page so Back and SetButtonProperties can branch on it.
            _nextPage = e.NewPageId;
        }
        /// <summary>
        /// The three button raisers pass ChangeButtonEventArgs built as caption, enabled, visible
        /// to whichever handler the host attached; with no handler, nothing happens.
        /// </summary>
        protected virtual void OnChangeCancelButton( ChangeButtonEventArgs e)
        {
            if (ChangeCancelButton != null)
            {
                ChangeCancelButton(this, e);
            }
        }
        protected virtual void OnChangeBackButton(ChangeButtonEventArgs e)
        {
            if (ChangeBackButton != null)
            {
                ChangeBackButton(this, e);
            }
        }

        protected virtual void OnChangeNextButton(ChangeButtonEventArgs e)
        {
            if (ChangeNextButton != null)
            {
                ChangeNextButton(this, e);
            }
        }

        /// <summary>
        /// Raised when the wizard should close. This happens on Cancel, on a restore that finishes
        /// with bClose, on a finished backup whose result goes home or closes the application, and
        /// on edit steps opened by the host.
        /// </summary>
        public event System.EventHandler Exit;
        protected void OnExit()
        {
            if (Exit != null)
            {
                Exit(this, EventArgs.Empty);
            }
        }
        #endregion

        #region WizardPageControlChanged - custom event handling code
        /// <summary>
        /// Forwarded unchanged from the component's own control-changed event, wrapped in the
        /// container's event args.
        /// </summary>
        public event WizardPageControlChangedHandler WizardPageControlChanged;
        protected virtual void OnWizardPageControlChanged(WizardPageControlChangedEventArgs e)
        {
            if (WizardPageControlChanged != null)
            {
                WizardPageControlChanged(this, e);
            }
        }
        #endregion

        #endregion

        #region public variables
        public event ChangeButtonEventHandler ChangeCancelButton;
        public event ChangeButtonEventHandler ChangeBackButton;
        public event ChangeButtonEventHandler ChangeNextButton;

        /// <summary>
        /// Raised at the end of Next and after steps whose next expected action is Next, so the
        /// host can move focus there.
        /// </summary>
        public event EventHandler  NextButtonFocus;
        protected virtual void OnNextButtonFocus()
        {
            if (NextButtonFocus != null)
            {
                NextButtonFocus(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raised at the end of every Back call, including calls that have already raised Exit.
        /// </summary>
        public event EventHandler BackButtonFocus;
        protected virtual void OnBackButtonFocus()
        {
            if (BackButtonFocus != null)
            {
                BackButtonFocus(this, EventArgs.Empty);
            }
        }
        #endregion public variables
        #region public methods
        /// <summary>
        /// Returns the result type currently held by the summary control. The Summary step sets it
        /// from StartValue, and Next on EditSchedule sets it to GoToHomePage in one configuration.
        /// </summary>
        public LocalWizardSummary.ResultType GetResultType
        {
            get
            {
                return ucLocalWizardSummary.GetResultType;
            }
        }
        #endregion public methods
		#region constructor, destructor, initialisiation
		/// <summary>
		/// The child controls exist only after InitializeComponent, so transparency and the summary
		/// background image are applied afterwards.
		/// </summary>
		public LocalBackupContainer()
		{
			InitializeComponent();
            ucBackupTime.SetTransparent();
            ucLocalWizardSummary.SetTransparent();
            ucLocalWizardSummary.SetBackgroundImage(LanriVo.ImageResource.LocalBackupBackground);
		}
		/// <summary>
		/// Disposes the designer components container; the child controls are in Controls and are
		/// disposed by the base class.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
        /// <summary>
        /// Initialisierungsvorgang - Instanzierung der Variablen, grafische Darstellung der Controls, Anordnung der Controls...
        /// </summary>
        private void InitializeComponent() { 
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LocalBackupContainer));
            this.ucAxAxLocalBackup = new AxLocalBackupLib.AxAxLocalBackup();
            this.ucBackupTime = new LocalBackup.BackupTime();
            this.ucScheduleSet = new LocalBackup.ScheduleSet();
            this.ucLocalWizardSummary =
            CyveTix.LocalWizardFactory.Instance.CreateLocalWizardSummary();
            ((System.ComponentModel.ISupportInitialize)(this.ucAxAxLocalBackup)).BeginInit();
            this.SuspendLayout();
            // 
            // ucAxAxLocalBackup
            // 
            this.ucAxAxLocalBackup.AccessibleDescription = resources.GetString("ucAxAxLocalBackup.AccessibleDescription");
            this.ucAxAxLocalBackup.AccessibleName = resources.GetString("ucAxAxLocalBackup.AccessibleName");
            this.ucAxAxLocalBackup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucAxAxLocalBackup.Anchor")));
            this.ucAxAxLocalBackup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucAxAxLocalBackup.BackgroundImage")));
            this.ucAxAxLocalBackup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucAxAxLocalBackup.Dock")));
            this.ucAxAxLocalBackup.Enabled = ((bool)(resources.GetObject("ucAxAxLocalBackup.Enabled")));
            this.ucAxAxLocalBackup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucAxAxLocalBackup.ImeMode")));
            this.ucAxAxLocalBackup.Location = ((System.Drawing.Point)(resources.GetObject("ucAxAxLocalBackup.Location")));
            this.ucAxAxLocalBackup.Name = "ucAxAxLocalBackup";
            this.ucAxAxLocalBackup.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ucAxAxLocalBackup.OcxState")));
            this.ucAxAxLocalBackup.RightToLeft = ((bool)(resources.GetObject("ucAxAxLocalBackup.RightToLeft")));
            this.ucAxAxLocalBackup.Size = ((System.Drawing.Size)(resources.GetObject("ucAxAxLocalBackup.Size")));
            this.ucAxAxLocalBackup.TabIndex = ((int)(resources.GetObject("ucAxAxLocalBackup.TabIndex")));
            this.ucAxAxLocalBackup.Text = resources.GetString("ucAxAxLocalBackup.Text");
            this.ucAxAxLocalBackup.Visible = ((bool)(resources.GetObject("ucAxAxLocalBackup.Visible")));
            this.ucAxAxLocalBackup.BackupFinished += new AxLocalBackupLib._DAxLocalBackupEvents_BackupFinishedEventHandler(this.LocalBackup_BackupFinished);
            this.ucAxAxLocalBackup.BackupStarted += new AxLocalBackupLib._DAxLocalBackupEvents_BackupStartedEventHandler(this.LocalBackup_BackupStarted);
            this.ucAxAxLocalBackup.RestoreStarted += new AxLocalBackupLib._DAxLocalBackupEvents_RestoreStartedEventHandler(this.LocalBackup_RestoreStarted);
            this.ucAxAxLocalBackup.RestoreFinished += new AxLocalBackupLib._DAxLocalBackupEvents_RestoreFinishedEventHandler(this.LocalBackup_RestoreFinished);
            this.ucAxAxLocalBackup.DoShowSchedule += new AxLocalBackupLib._DAxLocalBackupEvents_DoShowScheduleEventHandler(this.LocalBackup_DoShowSchedule);
            this.ucAxAxLocalBackup.DoShowManageSchedule += new System.EventHandler(this.LocalBackup_DoShowManageSchedule);
            this.ucAxAxLocalBackup.WizardPageControlChanged += new AxLocalBackupLib._DAxLocalBackupEvents_WizardPageControlChangedEventHandler(this.LocalBackup_WizardPageControlChanged);
            this.ucAxAxLocalBackup.WizardPageChanged += new AxLocalBackupLib._DAxLocalBackupEvents_WizardPageChangedEventHandler(this.LocalBackup_WizardPageChanged);
            this.ucAxAxLocalBackup.WizardButtonStateChanged += new AxLocalBackupLib._DAxLocalBackupEvents_WizardButtonStateChangedEventHandler(this.LocalBackup_WizardButtonStateChanged);
            this.ucAxAxLocalBackup.ConfirmDialog += new AxLocalBackupLib._DAxLocalBackupEvents_ConfirmDialogEventHandler(this.LocalBackup_ConfirmDialog);
            this.ucAxAxLocalBackup.OnCancel += new EventHandler(this.LocalBackup_OnCancel);
            // 
            // ucBackupTime
            // 
            this.ucBackupTime.AccessibleDescription = resources.GetString("ucBackupTime.AccessibleDescription");
            this.ucBackupTime.AccessibleName = resources.GetString("ucBackupTime.AccessibleName");
            this.ucBackupTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucBackupTime.Anchor")));
            this.ucBackupTime.AutoScroll = ((bool)(resources.GetObject("ucBackupTime.AutoScroll")));
            this.ucBackupTime.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucBackupTime.AutoScrollMargin")));
            this.ucBackupTime.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucBackupTime.AutoScrollMinSize")));
            this.ucBackupTime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucBackupTime.BackgroundImage")));
            this.ucBackupTime.DisableSchedule = false;
            this.ucBackupTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucBackupTime.Dock")));
            this.ucBackupTime.Enabled = ((bool)(resources.GetObject("ucBackupTime.Enabled")));
            this.ucBackupTime.Font = ((System.Drawing.Font)(resources.GetObject("ucBackupTime.Font")));
            this.ucBackupTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucBackupTime.ImeMode")));
            this.ucBackupTime.Location = ((System.Drawing.Point)(resources.GetObject("ucBackupTime.Location")));
            this.ucBackupTime.Name = "ucBackupTime";
            this.ucBackupTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucBackupTime.RightToLeft")));
            this.ucBackupTime.ShedulerEditMode = LocalBackup.BackupTime.ShedulerMode.Create_AllowDisable;
            this.ucBackupTime.Size = ((System.Drawing.Size)(resources.GetObject("ucBackupTime.Size")));
            this.ucBackupTime.TabIndex = ((int)(resources.GetObject("ucBackupTime.TabIndex")));
            this.ucBackupTime.Visible = ((bool)(resources.GetObject("ucBackupTime.Visible")));
            this.ucBackupTime.ChangeButton += new ChangeButtonEventHandler(this.ucBackupTime_ChangeButton);
            // 
            // ucScheduleSet
            // 
            this.ucScheduleSet.AccessibleDescription = resources.GetString("ucScheduleSet.AccessibleDescription");
            this.ucScheduleSet.AccessibleName = resources.GetString("ucScheduleSet.AccessibleName");
            this.ucScheduleSet.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucScheduleSet.Anchor")));
            this.ucScheduleSet.AutoScroll = ((bool)(resources.GetObject("ucScheduleSet.AutoScroll")));
            this.ucScheduleSet.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucScheduleSet.AutoScrollMargin")));
            this.ucScheduleSet.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucScheduleSet.AutoScrollMinSize")));
            this.ucScheduleSet.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(249)), ((System.Byte)(250)));
            this.ucScheduleSet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucScheduleSet.BackgroundImage")));
            this.ucScheduleSet.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucScheduleSet.Dock")));
            this.ucScheduleSet.Enabled = ((bool)(resources.GetObject("ucScheduleSet.Enabled")));
            this.ucScheduleSet.Font = ((System.Drawing.Font)(resources.GetObject("ucScheduleSet.Font")));
            this.ucScheduleSet.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucScheduleSet.ImeMode")));
            this.ucScheduleSet.Location = ((System.Drawing.Point)(resources.GetObject("ucScheduleSet.Location")));
            this.ucScheduleSet.Name = "ucScheduleSet";
            this.ucScheduleSet.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucScheduleSet.RightToLeft")));
            this.ucScheduleSet.Size = ((System.Drawing.Size)(resources.GetObject("ucScheduleSet.Size")));
            this.ucScheduleSet.TabIndex = ((int)(resources.GetObject("ucScheduleSet.TabIndex")));
            this.ucScheduleSet.Visible = ((bool)(resources.GetObject("ucScheduleSet.Visible")));
            this.ucScheduleSet.PressButton += new ScheduleSet.ButtonEventHandler(this.ucScheduleSet_PressButton);
            // 
            // ucLocalWizardSummary
            // 
            this.ucLocalWizardSummary.AccessibleDescription = resources.GetString("ucLocalWizardSummary.AccessibleDescription");
            this.ucLocalWizardSummary.AccessibleName = resources.GetString("ucLocalWizardSummary.AccessibleName");
            this.ucLocalWizardSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucLocalWizardSummary.Anchor")));
            this.ucLocalWizardSummary.AutoScroll = ((bool)(resources.GetObject("ucLocalWizardSummary.AutoScroll")));
            this.ucLocalWizardSummary.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucLocalWizardSummary.AutoScrollMargin")));
            this.ucLocalWizardSummary.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucLocalWizardSummary.AutoScrollMinSize")));
            this.ucLocalWizardSummary.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucLocalWizardSummary.BackgroundImage")));
            this.ucLocalWizardSummary.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucLocalWizardSummary.Dock")));
            this.ucLocalWizardSummary.Enabled = ((bool)(resources.GetObject("ucLocalWizardSummary.Enabled")));
            this.ucLocalWizardSummary.Font = ((System.Drawing.Font)(resources.GetObject("ucLocalWizardSummary.Font")));
            this.ucLocalWizardSummary.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.ucLocalWizardSummary.GetResultType = LocalWizardSummary.ResultType.GoToHomePage;
            this.ucLocalWizardSummary.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucLocalWizardSummary.ImeMode")));
            this.ucLocalWizardSummary.Location = ((System.Drawing.Point)(resources.GetObject("ucLocalWizardSummary.Location")));
            this.ucLocalWizardSummary.Name = "ucLocalWizardSummary";
            this.ucLocalWizardSummary.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucLocalWizardSummary.RightToLeft")));
            this.ucLocalWizardSummary.Size = ((System.Drawing.Size)(resources.GetObject("ucLocalWizardSummary.Size")));
            this.ucLocalWizardSummary.TabIndex = ((int)(resources.GetObject("ucLocalWizardSummary.TabIndex")));
            this.ucLocalWizardSummary.Visible = ((bool)(resources.GetObject("ucLocalWizardSummary.Visible")));
            // 
            // LocalBackupContainer
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(255)));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.ucLocalWizardSummary);
            this.Controls.Add(this.ucScheduleSet);
            this.Controls.Add(this.ucBackupTime);
            this.Controls.Add(this.ucAxAxLocalBackup);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "LocalBackupContainer";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            ((System.ComponentModel.ISupportInitialize)(this.ucAxAxLocalBackup)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion constructor, destructor, initialisiation


        /// <summary>
        /// Starts the restore flow. Clearing _isBackupMode makes button visibility follow the
        /// component, and the component is shown before its restore pages are opened.
        /// </summary>
        public void LoadRestoreUI()
        {
            _isBackupMode = false;
            StepControlValue = StepControlEnum.LocalBackup;
            StartValue = StartEnum.FromWizard;
            SysLog.Trace("Call AxLocalBackup.ShowRestoreUI()");
            AxLocalBackup.ShowRestoreUI();

        }

        /// <summary>
        /// Same as LoadRestoreUI, but opens the component's restore pages for the given backup
        /// file.
        /// </summary>
        public void LoadRestoreFileUI(string backupFileName)
        {
            _isBackupMode = false;
            StepControlValue = StepControlEnum.LocalBackup;
            StartValue = StartEnum.FromWizard;
            SysLog.Trace("Call AxLocalBackup.ShowRestoreFileUI({0})",backupFileName);
            AxLocalBackup.ShowRestoreFileUI(backupFileName);
        }

        /// <summary>
        /// Resets schedule state left from any earlier session before the backup pages open. It
        /// clears the name, sets Create_AllowDisable mode so Next on the Schedule step goes to
        /// Summary, and re-enables scheduling. Back from the schedule list also calls this method.
        /// </summary>
        public void LoadBackupUI()
        {
            _isBackupMode = true;
            ucBackupTime.ScheduleName = string.Empty;
            ucBackupTime.ShedulerEditMode = LocalBackup.BackupTime.ShedulerMode.Create_AllowDisable;
            ucBackupTime.DisableSchedule = false;
            StepControlValue = StepControlEnum.LocalBackup;
            StartValue = StartEnum.FromWizard;
            SysLog.Trace("Call AxLocalBackup.ShowBackupUI()");
            AxLocalBackup.ShowBackupUI();
        }  


        public void LoadEditSchedule(TaskScheduler.Task task)
        {
            EditLocalBackupSchedule(task);
            // Set after the edit step opens, so finishing or going back from it closes the wizard
            // instead of returning to the schedule list.
            _loadEditWizardStepFromExternalCode = true;
        }
        /// <summary>
        /// Returns false when the component cannot load the file set, in which case the step is
        /// unchanged. The external flag is set whether or not loading succeeded.
        /// </summary>
        public bool LoadEditBackupSet(TaskScheduler.Task  task,string fileName)
        {
            _editScheduler = task;
            bool loaded = EditLocalBackupFileSet(fileName);
            _loadEditWizardStepFromExternalCode = true;
            return loaded;
        }

        #region EventHandlings Button-Press-Events - Tasks
        /// <summary>
        /// The component asks for the schedule step after its file-set pages. The event's file
        /// string is parsed first, so the default name, mode and file are ready. EditFileSet saves
        /// at once, the filter and settings dialogs go to Summary, Create mode goes to Summary
        /// because the time was already chosen before these pages, and any other mode goes to the
        /// Schedule step.
        /// </summary>
        private void LocalBackup_DoShowSchedule(object sender, AxLocalBackupLib._DAxLocalBackupEvents_DoShowScheduleEvent e)
        {
            SysLog.Trace("LocalBackup_DoShowSchedule: pwcsFileName = {0}", e.pwcsFileName);
            SetDefaultScheduledTaskName(e.pwcsFileName);
            if (StepControlValue == StepControlEnum.EditFileSet)
            {
                // Saving here is expected to lead to BackupFinished, whose EditFileSet branch
                // rewrites the edited task.
                this.AxLocalBackup.SaveScheduledFileset();
            }
            else if (StepControlValue == StepControlEnum.AddModifyFileExclusionFilters ||
                StepControlValue == StepControlEnum.MiscBackupSettings)
            {
                StepControlValue = StepControlEnum.Summary;
            }
            else
            {
                if (ucBackupTime.ShedulerEditMode == BackupTime.ShedulerMode.Create)
                    StepControlValue = StepControlEnum.Summary;
                else
                    StepControlValue = StepControlEnum.Schedule;
            }
        }    

        /// <summary>
        /// Runs for both a completed backup and a saved file set; EditFileSet rewrites the existing
        /// task with its first trigger, otherwise a new task is created from the schedule page.
        /// </summary>
        private void LocalBackup_BackupFinished(object sender, AxLocalBackupLib._DAxLocalBackupEvents_BackupFinishedEvent e)
        {
            SysLog.Trace("LocalBackup_BackupFinished : bClose = {0}, hResult = {1}, pwcsDescription = {2}",e.bClose,e.hResult,e.pwcsDescription); 
            if (
                StepControlValue == StepControlEnum.EditFileSet
                )
            {
                // Reuses only Triggers[0]; any other triggers of the edited task are not carried
                // over.
                TaskScheduler.Task task = TaskService.SaveTaskLocalBackup(TaskTimeBase.CreateTaskTime(_editScheduler.Triggers[0]), _editScheduler.Name, AxLocalBackup.BackupRunner, _pwcsBackupMode, _pwcsFileName);
                if (task == null)
                {
                    SOSMessageBox.Show(this, LocalBackup.Properties.Resources.MB_UnableCreateSchedule, LocalBackup.Properties.Resources.MB_Error, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // When the host opened the edit directly, the wizard closes; otherwise it returns
                // to the schedule list, which reloads and shows the rewritten task.
                if (_loadEditWizardStepFromExternalCode)
                {
                    OnExit();
                }
                else
                    StepControlValue = StepControlEnum.ManageSchedule;
            }
            else
            {
                // The runner path is read once and shared by the task save and the direct process
                // start below.
                string path = this.AxLocalBackup.BackupRunner;
                TaskScheduler.Task task = null;
                if (!ucBackupTime.DisableSchedule)
                {
                    // A failed save only shows a message; the flow continues with a null task, so
                    // a run-now below starts the runner directly.
                    task = TaskService.SaveTaskLocalBackup(ucBackupTime.GetTaskTime(), ucBackupTime.ScheduleName, path, _pwcsBackupMode, _pwcsFileName);
                    if (task == null)
                    {
                        SOSMessageBox.Show(this, LocalBackup.Properties.Resources.MB_UnableCreateSchedule, LocalBackup.Properties.Resources.MB_Error, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else if (AppSettings.ConfigurationType == ConfigurationType.GetTaskWorkorderUpdate)
                {
                    // With scheduling off in this configuration, a one-time task is saved with a
                    // start a hundred years before now, under the default name plus a timestamp,
                    // with a trailing false argument. The run-now branch below is skipped in this
                    // configuration.
                    DateTime date = DateTime.Now;
                    // Colons and spaces are replaced because the time string becomes part of a
                    // task name, e.g. 2020-01-02_13-05-07.
                    string time = date.ToString("yyyy-MM-dd") + "_" + DateTime.Now.ToString("T").Replace(":", "-").Replace(" ", "_");
                    task = TaskService.SaveTaskLocalBackup(new TaskTimeOnce(DateTime.Now.AddYears(-100)), _defaultScheduledTaskName +"_"+ time, path, _pwcsBackupMode, _pwcsFileName,false);
                }
                // Runs through the saved task when one exists; otherwise the runner is started
                // directly with the same parameters the task would use.
                if (ucLocalWizardSummary.RunBackupNow && AppSettings.ConfigurationType != ConfigurationType.GetTaskWorkorderUpdate)
                {
                    if (task != null)
                    {
                        task.Run();
                    }
                    else
                    {
                        // With scheduling disabled, the literal ":empty:" is passed as the
                        // schedule name; otherwise the chosen schedule name builds the runner
                        // arguments.
                        string str;
                        if (ucBackupTime.DisableSchedule)
                            str = TaskService.GetParametersForLocalBackup(":empty:", _pwcsBackupMode, _pwcsFileName);
                        else
                            str = TaskService.GetParametersForLocalBackup(ucBackupTime.ScheduleName, _pwcsBackupMode, _pwcsFileName);

                        // The process is started and not awaited, so the wizard goes on to the
                        // result handling while the runner works.
                        System.Diagnostics.Process p = new Process();
                        p.StartInfo.FileName = path;
                        p.StartInfo.Arguments = str;
                        p.Start();
                    }
                }

                // The result action applies only when the backup came from the summary or main
                // page, not from other steps.
                if (StepControlValue == StepControlEnum.Summary || StepControlValue == StepControlEnum.LocalBackup)
                {
                    // Both CloseApplication and GoToHomePage close the wizard. GoToManageShedule
                    // reopens the list, and any other result type throws.
                    switch (ucLocalWizardSummary.GetResultType)
                    {
                        case LocalWizardSummary.ResultType.CloseApplication:
                        case LocalWizardSummary.ResultType.GoToHomePage:
                            OnExit();
                            break;
                        case LocalWizardSummary.ResultType.GoToManageShedule:
                            StepControlValue = StepControlEnum.ManageSchedule;
                            break;
                        default:
                            throw new NotSupportedException();
                    }
                }
            }
        }

        /// <summary>
        /// Logged only; the wizard state does not change when a backup starts.
        /// </summary>
        private void LocalBackup_BackupStarted(object sender, AxLocalBackupLib._DAxLocalBackupEvents_BackupStartedEvent e)
        {
            SysLog.Trace("LocalBackup_BackupStarted : pwcsFileName = {0}",e.pwcsFileName);
        }

        private void LocalBackup_RestoreStarted(object sender, AxLocalBackupLib._DAxLocalBackupEvents_RestoreStartedEvent e)
        {
            SysLog.Trace("LocalBackup_RestoreStarted : pwcsFileName = {0}", e.pwcsFileName);
        }

        private void LocalBackup_RestoreFinished(object sender, AxLocalBackupLib._DAxLocalBackupEvents_RestoreFinishedEvent e)
        {
            // Exits only when the component sets bClose; otherwise the wizard stays on the
            // component's current page.
            SysLog.Trace("LocalBackup_RestoreFinished : bClose = {0}, hResult = {1}, pwcsDescription = {2}", e.bClose, e.hResult, e.pwcsDescription);  
            if(e.bClose)
                OnExit();
        }

        /// <summary>
        /// uPos indexes the component's button set: 0 Cancel, 1 Back, 2 Next; other values are
        /// ignored. Button properties are read by late binding because the buttons are COM objects.
        /// </summary>
        private void SetButtonProperties(uint uPos)
        {
            // A null button set or a null entry at uPos means no event is raised for that button.
            object[] ctrlButtonSet = (object[])AxLocalBackup.CurrentWizardButtons;
            if (ctrlButtonSet == null)
                return;

            object ctrlButton = ctrlButtonSet[uPos];
            if (ctrlButton == null)
                return;

            bool visible = true;
            bool enable = true;
            // In backup mode, Back is hidden only on the first backup page of a wizard-started
            // session, where Back would end the wizard. On all other pages every button reports
            // visible.
            if (!_isBackupMode)
                visible = (bool)(ctrlButton.GetType().InvokeMember("Visible", BindingFlags.GetProperty, null, ctrlButton, null));
            else if (uPos == 1 && _nextPage == WizardPages.BackupTypePage && StartValue == StartEnum.FromWizard)
                visible = false;

            ChangeButtonEventArgs args;
            // Only Next reads Enable and the caption from the component. Cancel and Back always
            // report enabled, with a null caption.
            if (uPos == 2)
            {
                enable = (bool)(ctrlButton.GetType().InvokeMember("Enable", BindingFlags.GetProperty, null, ctrlButton, null));
                string caption = (string)(ctrlButton.GetType().InvokeMember("CaptionString", BindingFlags.GetProperty, null, ctrlButton, null));
                // Known English captions are mapped to localized resources; any other caption is
                // passed through as-is.
                switch (caption)
                {
                    case "Next >>":
                        args = new ChangeButtonEventArgs(LocalBackup.Properties.Resources.Buttons_Next, enable, visible);
                        break;
                    case "Finish":
                        args = new ChangeButtonEventArgs(LocalBackup.Properties.Resources.Buttons_Finish, enable, visible);
                        break;
                    case "Save":
                        args = new ChangeButtonEventArgs(LocalBackup.Properties.Resources.Buttons_Save, enable, visible);
                        break;
                    case "Close":
                        args = new ChangeButtonEventArgs(LocalBackup.Properties.Resources.Buttons_Close, enable, visible);
                        break;
                    default:
                        args = new ChangeButtonEventArgs(caption, enable, visible);
                        break;
                }
            }
            else
            {
                args = new ChangeButtonEventArgs(null, enable, visible);
            }

            // The args are routed by position; any uPos other than 0, 1 or 2 raises nothing.
            switch (uPos)
            {
                case 0:
                    OnChangeCancelButton(args);
                    break;
                case 1:
                    OnChangeBackButton(args);
                    break;
                case 2:
                    OnChangeNextButton(args);
                    break;
                default:
                    break;
            }





        }
        private void LocalBackup_WizardButtonStateChanged(object sender, AxLocalBackupLib._DAxLocalBackupEvents_WizardButtonStateChangedEvent e)
        {
            SysLog.Trace("LocalBackup_WizardButtonStateChanged : uPos = {0}",e.uPos); 
            // Refreshes only the one button the component reported, leaving the other two as they
            // were.
            SetButtonProperties(e.uPos);
        }         

        private void LocalBackup_WizardPageChanged(object sender, AxLocalBackupLib._DAxLocalBackupEvents_WizardPageChangedEvent e)
        {
            SysLog.Trace("LocalBackup_WizardPageChanged : oldPage = {0}, newPage = {1}",e.oldPage,e.newPage);              

            // The host is told first, and this also stores the new page in _nextPage before the
            // buttons are refreshed, so the Back visibility rule sees the new page.
            this.OnWizardPageChanged(new WizardPageChangedEventArgs(e));
            // A page change can alter all three buttons, so each is refreshed.
            for (uint i = 0; i < 3; i++)
            {
                SetButtonProperties(i);
            }
        }

        /// <summary>
        /// Presses a component button by index (0 Cancel, 1 Back, 2 Next) through a late-bound
        /// Click. It does nothing if the set or the button is missing.
        /// </summary>
        private void ClickControlButton(uint uPos)
        {
            object[] ctrlButtonSet = (object[])AxLocalBackup.CurrentWizardButtons;
            if (ctrlButtonSet == null)
                return;

            object ctrlButton = ctrlButtonSet[uPos];
            if (ctrlButton == null)
                return;

            ctrlButton.GetType().InvokeMember("Click", BindingFlags.InvokeMethod, null, ctrlButton, null);
        }

        /// <summary>
        /// Only logs; the container's own Cancel handles exiting.
        /// </summary>
        private void LocalBackup_OnCancel(object sender, EventArgs e)
        {
            SysLog.Trace("LocalBackup_OnCancel");
        }
        /// <summary>
        /// Cancels the component's current work and then always raises Exit, whatever the step.
        /// </summary>
        public void Cancel()
        {
            AxLocalBackup.Cancel();
            OnExit();
        }

        /// <summary>
        /// Back is handled here for steps this container owns; other steps go to the component,
        /// except the first backup or restore page, which ends the wizard or returns to the
        /// schedule page.
        /// </summary>
        public void Back()
        {
            
            switch (this.StepControlValue)
            {
                case StepControlEnum.EditSchedule:
                case StepControlEnum.EditFileSet:
                    // Both edit steps cancel the component first. They then close the wizard when
                    // the host opened them, or go back to the schedule list.
                    AxLocalBackup.Cancel();
                    if (_loadEditWizardStepFromExternalCode)
                        OnExit();
                    else
                        this.StepControlValue = StepControlEnum.ManageSchedule;
                    break;
                case StepControlEnum.AddModifyFileExclusionFilters:
                case StepControlEnum.MiscBackupSettings:
                    // Clicking the component's Cancel button leaves these dialogs without saving.
                    ClickControlButton(0);
                    break;
                case StepControlEnum.Summary:
                    if (this.StartValue == StartEnum.FromManage)
                    {
                        // A summary reached from the list returns to the component's
                        // after-schedule page, called with argument 0. From the wizard it returns
                        // to the time page.
                        StepControlValue = StepControlEnum.LocalBackup;
                        AxLocalBackup.ShowAfterScheduleSettingUI(0);
                    }
                    else
                        this.StepControlValue = StepControlEnum.Schedule;
                    break;
                case StepControlEnum.Schedule:
                    if (this.StartValue == StartEnum.FromManage)
                    {
                        if (_loadEditWizardStepFromExternalCode)
                            OnExit();
                        else
                            this.StepControlValue = StepControlEnum.ManageSchedule;
                    }
                    else
                    {
                        StepControlValue = StepControlEnum.LocalBackup;
                        AxLocalBackup.ShowAfterScheduleSettingUI(0);
                    };
                    break;
                // Back from the list starts the backup wizard again from a reset state.
                case StepControlEnum.ManageSchedule:
                    LoadBackupUI();
                    break;
                default:
                    // For steps hosted by the component, the last announced page decides what Back
                    // does.
                    switch (_nextPage)
                    {
                        case WizardPages.BackupTypePage:
                            // On the first backup page the component is cancelled. A managed
                            // session then returns to the time page and a wizard session ends.
                            this.ucAxAxLocalBackup.Cancel();
                            if (this.StartValue == StartEnum.FromManage)
                                this.StepControlValue = StepControlEnum.Schedule;
                            else
                                this.OnExit();
                            break;
                        case WizardPages.RestoreLocationPage:
                            this.OnExit();
                            break;
                        default:

                            // Any other component page lets the component go back one page itself.
                            ClickControlButton(1);
                            break;
                    }
                    break;
            }
            this.OnBackButtonFocus();
        }
        /// <summary>
        /// Handles Next by step. Steps hosted by the component fall through to pressing the
        /// component's own Next button.
        /// </summary>
        public void Next()
        {
            switch (StepControlValue)
            {
                case StepControlEnum.Schedule:
                    // AllowNext validates the time page. When it returns false, Next returns early
                    // and no focus event is raised.
                    if (!ucBackupTime.AllowNext())
                        return;
                    // Create mode (started by the list's New button) continues into the
                    // component's managed backup pages with the chosen name. Other modes go
                    // straight to Summary.
                    if (ucBackupTime.ShedulerEditMode == BackupTime.ShedulerMode.Create)
                    {
                        StepControlValue = StepControlEnum.LocalBackup;
                        AxLocalBackup.ShowManagedBackupUI(ucBackupTime.ScheduleName);
                    }
                    else
                    {
                        StepControlValue = StepControlEnum.Summary;
                    }
                    break;
                case StepControlEnum.Summary:
                    // Saving the file set triggers BackupFinished, which creates the task or runs
                    // the backup; with no schedule and no run-now, nothing is saved.
                    if (!ucBackupTime.DisableSchedule || ucLocalWizardSummary.RunBackupNow)
                    {
                        this.AxLocalBackup.SaveScheduledFileset();
                    }
                    break;
                case StepControlEnum.EditSchedule:
                    if (!ucBackupTime.AllowNext())
                        return;
                    // The new task is saved before the old one is deleted, so a failed save keeps
                    // the existing task.
                    // Reloads the mode and file name from the old task's parameters so the new
                    // task points at the same backup.
                    SetDefaultScheduledTaskName(_editScheduler.Parameters);
                    TaskScheduler.Task task = TaskService.SaveTaskLocalBackup(ucBackupTime.GetTaskTime(), ucBackupTime.ScheduleName, AxLocalBackup.BackupRunner, _pwcsBackupMode, _pwcsFileName);
                    if (task == null)
                    {
                        SOSMessageBox.Show(this, LocalBackup.Properties.Resources.MB_UnableCreateSchedule, LocalBackup.Properties.Resources.MB_Error, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (!string.Equals(_editScheduler.Name, ucBackupTime.ScheduleName, StringComparison.OrdinalIgnoreCase))
                    {
                        // The old task is deleted only after a successful save, and only when the
                        // name changed, compared case-insensitively. For example, renaming "Daily"
                        // to "daily" deletes nothing.
                        Scheduler sh = new Scheduler();
                        sh.DeleteTask(_editScheduler.Name);
                    }
                    // Cleared whether or not the save succeeded, so a later edit must load a task
                    // again.
                    _editScheduler = null;
                    // In this configuration the result is forced to GoToHomePage and the wizard
                    // exits; otherwise the reloaded schedule list is shown.
                    if (AppSettings.ConfigurationType == ConfigurationType.GetTaskWorkorderUpdate)
                    {
                        ucLocalWizardSummary.GetResultType = LocalWizardSummary.ResultType.GoToHomePage;
                        OnExit();
                    }
                    else
                        StepControlValue = StepControlEnum.ManageSchedule;

                    break;
                case StepControlEnum.EditFileSet:
                    // Editing a file set asks for confirmation first. Cancel leaves the step
                    // unchanged, and OK presses the component's Next button.
                    DialogResult result = SOSMessageBox.Show(this.ParentForm, LocalBackup.Properties.Resources.MB_ConfirmEditFileSet,
                       LocalBackup.Properties.Resources.MB_Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (result == DialogResult.OK)
                    {
                        if (AppSettings.ConfigurationType == ConfigurationType.GetTaskWorkorderUpdate)
                        {
                            // Shrinks the parent form to zero size in this configuration so it is
                            // not visible while the save runs.
                            this.ParentForm.Size = new Size(0, 0);
                        }
                        ClickControlButton(2);
                    }
                    break;
                default:
                    ClickControlButton(2);
                    break;
            }
            OnNextButtonFocus();
        }
        private void LocalBackup_ConfirmDialog(object sender, AxLocalBackupLib._DAxLocalBackupEvents_ConfirmDialogEvent e)
        {
            SysLog.Trace("LocalBackup_ConfirmDialog: lpResult = {0}, lType = {1}, pwcsFileName = {2}", e.lpResult, e.lType, e.pwcsFileName);
            // The component passes its button set as lType and receives the chosen DialogResult as
            // an int.
            e.lpResult = (int)SOSMessageBox.Show(this,
                string.Format(LocalBackup.Properties.Resources.MB_LocalBackupContainer_RunBackup, e.pwcsFileName),
                (MessageBoxButtons)e.lType, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Relays the component's event to the host through OnWizardPageControlChanged.
        /// </summary>
        private void LocalBackup_WizardPageControlChanged(object sender, AxLocalBackupLib._DAxLocalBackupEvents_WizardPageControlChangedEvent e)
        {
            SysLog.Trace("CLocalBackup_WizardPageControlChanged: ctrl = {0}", e.ctrl);
            this.OnWizardPageControlChanged(new WizardPageControlChangedEventArgs(e));
        }

        /// <summary>
        /// Only the time control is made transparent here; the constructor also makes the summary
        /// transparent.
        /// </summary>
        public virtual void SetTransparent()
        {
            ucBackupTime.SetTransparent();
        }
        #endregion EventHandlings

        #region handle localbackup button-pressing
        /// <summary>
        /// Changes reported by the time control always go to the host's Next button.
        /// </summary>
        private void ucBackupTime_ChangeButton(object sender, CyveTix.ChangeButtonEventArgs e)
        {
            this.OnChangeNextButton(e);
        }
        #region private variables
        /// <summary>
        /// Task being edited. It is set by both edit paths, read by BackupFinished and by Next on
        /// EditSchedule, and cleared after an EditSchedule save.
        /// </summary>
        private TaskScheduler.Task _editScheduler;
        /// <summary>
        /// Set when the host opened an edit step directly through LoadEditSchedule or
        /// LoadEditBackupSet. Finishing or going back from that step then raises Exit instead of
        /// showing the list.
        /// </summary>
        private bool _loadEditWizardStepFromExternalCode;
        /// <summary>
        /// Last page id passed through OnWizardPageChanged, whether it came from the component or
        /// from this class's own steps. Back and SetButtonProperties branch on it.
        /// </summary>
        private WizardPages _nextPage;
        #endregion private variables

        /// <summary>
        /// The task is loaded and Edit mode is set before the step switch, so the EditSchedule page
        /// opens with the task's schedule already in place.
        /// </summary>
        private void EditLocalBackupSchedule(TaskScheduler.Task task)
        {
            _editScheduler = task;
            ucBackupTime.LoadScheduler(task);
            ucBackupTime.ShedulerEditMode = BackupTime.ShedulerMode.Edit;
            StepControlValue = StepControlEnum.EditSchedule;
            OnNextButtonFocus();
        }
        private bool EditLocalBackupFileSet(string fileName)
        {
            // A zero result leaves the step unchanged; on success the Next button is refreshed as
            // if the component had reported a button change at position 2.
            if (this.AxLocalBackup.CreateBackupFromTemplate(fileName) != 0)
            {
                StepControlValue = StepControlEnum.EditFileSet;
                LocalBackup_WizardButtonStateChanged(null, new AxLocalBackupLib._DAxLocalBackupEvents_WizardButtonStateChangedEvent(2));
                OnNextButtonFocus();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Handles the list's buttons: edit schedule, edit file set and new schedule.
        /// </summary>
        private void ucScheduleSet_PressButton(object sender, LocalBackup.ScheduleSet.ButtonEventArgs args)
        {
            // Ignores presses that arrive when the schedule list is not the active step.
            if (StepControlValue != StepControlEnum.ManageSchedule)
                return;
            switch (args.TypeExit)
            {
                case ScheduleSet.TypeButton.EditSchedule:
                    try
                    {
                        // A NotSupportedException thrown while opening the edit step is shown as a
                        // message, and the list stays active.
                        EditLocalBackupSchedule(args.Schedule);
                    }
                    catch (NotSupportedException)
                    {
                        SOSMessageBox.Show(this,LocalBackup.Properties.Resources.MB_SchedulerNotSupported, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    break;
                case ScheduleSet.TypeButton.EditFileSet:
                    _editScheduler = args.Schedule;
                    // Parsing the task's parameters fills _pwcsFileName for the busy check and
                    // _pwcsBackupMode for the later save in BackupFinished.
                    SetDefaultScheduledTaskName(_editScheduler.Parameters);

                    // A busy backup file cannot have its file set edited, so the user is told and
                    // the step stays.
                    if (LocalBackupService.IsFileBusy( this._pwcsFileName))
                    {
                        SOSMessageBox.Show(this,LocalBackup.Properties.Resources.MB_LocalBackupContainer_FileBusy, LocalBackup.Properties.Resources.MB_LocalBackupContainer_LocalBackup, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    // The result is not checked; if the component cannot load the file set, the
                    // list step stays active.
                    EditLocalBackupFileSet( this._pwcsFileName);
                    break;

                case ScheduleSet.TypeButton.New:
                    // Create mode makes Next on the time page continue into the component's
                    // managed backup pages.
                    ucBackupTime.ShedulerEditMode = BackupTime.ShedulerMode.Create;
                    ucBackupTime.ScheduleName = string.Empty;
                    // Clearing the default name here keeps a name from an earlier schedule from
                    // being offered for a new one.
                    _defaultScheduledTaskName = String.Empty;
                    StepControlValue = StepControlEnum.Schedule;
                    OnNextButtonFocus();
                    break;
            }
        }
        #endregion  handle localbackup button-pressing
        #region handle exclude filter

        /// <summary>
        /// The component's dialog opens first and the step switch comes after it, so the Save
        /// caption set by the step is the last Next update made here.
        /// </summary>
        public void ShowAddModifyFileExclusionFilters()
        {
            AxLocalBackup.ShowAddModifyFileExclusionFilters();
            StepControlValue = StepControlEnum.AddModifyFileExclusionFilters;
            OnNextButtonFocus();
        }

        public void ShowMiscBackupSettings()
        {
            AxLocalBackup.ShowMiscBackupSettings();
            StepControlValue = StepControlEnum.MiscBackupSettings;
            OnNextButtonFocus();
        }

        /// <summary>
        /// The component asks for the schedule list; entering it also marks the session as
        /// FromManage.
        /// </summary>
        private void LocalBackup_DoShowManageSchedule(object sender, EventArgs e)
        {
            SysLog.Trace("LocalBackup_DoShowManageSchedule");
            StepControlValue = StepControlEnum.ManageSchedule;
        }
        #endregion handle exclude filter

        #region public function helper
        public static void ParseSchedulerArguments(string pwcsFileName, out string mode, out string filename)
        {
            // Strips outer quotes and spaces, then splits on the last quote-space-quote separator.
            // Example: "a" "full" "c:\x.bak" yields filename c:\x.bak and mode full; "c:\x.bak"
            // with no separator yields mode "default". A malformed string is logged and yields
            // empty mode and filename instead of throwing.
            pwcsFileName = pwcsFileName.Trim('\"', ' ');
            int endOldFileName = pwcsFileName.LastIndexOf("\" \"");
            try
            {
                if (endOldFileName == -1)
                {
                    filename = pwcsFileName;
                    mode = "default";
                }
                else
                {
                    // Adding 3 skips the three-character separator of quote, space, quote.
                    filename = pwcsFileName.Substring(endOldFileName + 3);
                    // Searches only before the last separator, so with two separators the mode is
                    // the middle field; with one separator everything before it is the mode.
                    int startMode = pwcsFileName.IndexOf("\" \"", 0, endOldFileName);
                    if (startMode == -1)
                        mode = pwcsFileName.Substring(0, endOldFileName);
                    else
                        mode = pwcsFileName.Substring(startMode + 3, endOldFileName - startMode - 3);
                }
            }
            catch (ArgumentException ex)
            {
                SysLog.LogError(ex,"Parsing pwcsFileName string:" + pwcsFileName);
                filename = string.Empty;
                mode = string.Empty;
            }


        }

        #endregion public function helper

        private void SetDefaultScheduledTaskName(string pwcsFileName)
        {
            // Also sets _pwcsBackupMode and _pwcsFileName, which later SaveTaskLocalBackup calls
            // and the file-busy check depend on, so callers must run this before saving or editing
            // a task.
            ParseSchedulerArguments(pwcsFileName, out _pwcsBackupMode, out _pwcsFileName);
            // The extension test uses the parsed file name; a name such as c:\x with no extension
            // becomes the task name unchanged.
            System.IO.FileInfo fi = new System.IO.FileInfo(_pwcsFileName);
            // Drops the extension so the default task name is the bare file name, e.g. c:\x.bak
            // gives x.
            if (fi.Extension == String.Empty)
                _defaultScheduledTaskName = fi.Name;
            else
                _defaultScheduledTaskName = fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length);
        }





        /// <summary>
        /// A new foreground colour is passed to all four child controls, so they keep matching the
        /// container.
        /// </summary>
        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set
            {
                base.ForeColor = value;
                this.ucBackupTime.ForeColor = value;
                this.ucScheduleSet.ForeColor = value;
                this.ucAxAxLocalBackup.ForeColor = value;
                this.ucLocalWizardSummary.ForeColor = value;
            }
        }
    }
}
