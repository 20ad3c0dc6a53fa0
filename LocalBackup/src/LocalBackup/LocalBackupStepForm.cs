/*
 * Hosts the local backup and restore wizard by moving a LocalBackupContainer (the page host)
 * inside a base wizard frame. The frame supplies the title, the left-pane description and the
 * Back, Next, Cancel and Finish buttons, and this form drives all of them. The page host raises
 * events for page changes, control changes, button state and exit. The handlers here turn those
 * events into header strings, button text and state, and a FinishResult set before closing. Frame
 * button clicks go the other way, calling the host's Next, Back and Cancel. Step numbers in titles
 * come from _stepStack, a history of visited pages; strings come from Resources or, under
 * OEMReady, mostly from WiseResources.
 */
namespace LocalBackup
{
	using System;
	using CyveTix;
	using System.Drawing;
	using System.Collections;
	using System.Resources;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Wizard window that owns the frame (ucBaseWizardContainer), the page host
	/// (ucLocalBackupContainer) and an Advanced button whose context menu reaches two extra
	/// settings screens in the page host.
	/// </summary>
	public class LocalBackupStepForm : CyveTix.WizardForm
	{
		/// <summary>
		/// Windows message identifier WM_SYSCHAR, the character message sent for a key pressed
		/// together with Alt.
		/// </summary>
		private const uint WM_SYSCHAR = 0x0106;
		private System.Windows.Forms.ContextMenu ctmAdvanced;
		private System.Windows.Forms.MenuItem mnuMiscBackupSettings;
		private System.Windows.Forms.MenuItem mnuAddModifyFileExclusionFilters;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Made by LocalWizardFactory instead of new, so its appearance comes from the factory; it
		/// is shown only while SummaryPage is current.
		/// </summary>
		private System.Windows.Forms.Button btnAdvaced;
		/// <summary>
		/// The designer adds this to the form itself; the constructor then moves it into the
		/// frame's ContainerPanel.
		/// </summary>
		private LocalBackupContainer ucLocalBackupContainer;
		/// <summary>
		/// Frame made by OnlineWizardFactory; the constructor also assigns it to the base class's
		/// _wizardContainer.
		/// </summary>
		private CyveTix.BaseWizardContainer ucBaseWizardContainer;

		#region Constructor/Destructor

		public LocalBackupStepForm()
		{
			// Must run first, because every control used below is created here.
			InitializeComponent();

			// Taken from the shared factory instance, so it overrides the ClientSize that
			// InitializeComponent read from resources.
			this.Size = OnlineWizardFactory.Instance.FormSize;

			// The host is taken off the form and added to the frame's panel so it draws inside the
			// frame; the Location values set next are therefore relative to that panel.
			this.Controls.Remove( this.ucLocalBackupContainer );
			ucBaseWizardContainer.ContainerPanel.Controls.Add( this.ucLocalBackupContainer );

			// VisualWorkAgent keeps the size from resources and offsets the host to (9,52); every
			// other configuration puts it at the panel origin with a fixed 525x322 size.
			if( LanriVo.AppSettings.ConfigurationType == LanriVo.ConfigurationType.VisualWorkAgent )
			{
				ucLocalBackupContainer.Location = new System.Drawing.Point( 9,52 );
			}
			else
			{
				ucLocalBackupContainer.Location = new System.Drawing.Point( 0,0 );
				ucLocalBackupContainer.Size = new System.Drawing.Size( 525, 322 );
			}

			// Under OEMReady the Advanced button moves to (14,400) and becomes 130x25, replacing
			// the resource values.
			if( LanriVo.AppSettings.ConfigurationType == LanriVo.ConfigurationType.OEMReady )
			{
				btnAdvaced.Location = new System.Drawing.Point( 14, 400 );
				btnAdvaced.Size = new System.Drawing.Size( 130, 25 );
			}

			//Attach controls to parent members
			this._wizardContainer = this.ucBaseWizardContainer;

			// Focus that lands on the bare panel is passed on to the page host by
			// ContainerPanel_GotFocus.
			ucBaseWizardContainer.ContainerPanel.GotFocus += new EventHandler( ContainerPanel_GotFocus );
			// Command keys seen by the frame are forwarded to the hosted control's window by
			// ucBaseWizardContainer_OnProcessCmdKey.
			ucBaseWizardContainer.OnProcessCmdKey += new BaseWizardContainer.ProcessCmdKeyEventHandler( this.ucBaseWizardContainer_OnProcessCmdKey );

			// let the entire LocalBackupContainer object be transparent.  i.e. to the BaseWizardContainer...
			this.ucLocalBackupContainer.SetTransparent();

			// The next button is visible on all steps, but it is only valid on a few...
			this.ucBaseWizardContainer.NextButton.Enabled = false;
			// Navigation only forwards to the page host, which decides the next or previous page
			// and reports it back through WizardPageChanged.
			ucBaseWizardContainer.ClickBack += new EventHandler( BackButton_Click );
			ucBaseWizardContainer.ClickNext += new EventHandler( NextButton_Click );

			// Finish stops work in the page host and records the frame's chosen result.
			ucBaseWizardContainer.Finish += new CyveTix.FinishWizardEventHandler( ucBaseWizardContainer_Finish );
		}

		#endregion

		#region Units

		/// <summary>
		/// Setting the title also copies it into the frame's TitleFormText, so the form and the
		/// frame show the same text.
		/// </summary>
		public override string TitleText
		{
			get
			{
				return base.TitleText;
			}
			set
			{
				base.TitleText = value;
				ucBaseWizardContainer.TitleFormText = value; 
			}
		}

		/// <summary>
		/// History of visited pages, newest on top; its Count is the step number shown in page
		/// titles.
		/// </summary>
		private System.Collections.Stack _stepStack = new System.Collections.Stack();
		/// <summary>
		/// Description that was showing before ShowControlSpecificInformation last replaced it.
		/// </summary>
		private string _currentDescription = string.Empty;

		/// <summary>
		/// Starts the backup flow, applies the rebranded header and left-panel colors for the
		/// backup wizard, and gives Next the keyboard focus.
		/// </summary>
		public void LoadBackupUI() 
		{ 
			ucLocalBackupContainer.LoadBackupUI(); 

			ucBaseWizardContainer.TitleTextColor = LanriVo.RebrandManager.TextColor_LocalBackupWizard_Header;
			ucBaseWizardContainer.LeftPanelTextColor = LanriVo.RebrandManager.TextColor_LocalBackupWizard_LeftPanel;

			ucBaseWizardContainer.NextButton.Focus(); 
		}
		/// <summary>
		/// Opens schedule editing for the task and hides Back; the page host can still change Back
		/// later through ChangeBackButton.
		/// </summary>
		public void LoadEditSchedule( TaskScheduler.Task task ) 
		{ 
			ucLocalBackupContainer.LoadEditSchedule( task );
			ucBaseWizardContainer.BackButton.Visible = false;
			ucBaseWizardContainer.NextButton.Focus(); 
		}
		/// <summary>
		/// Returns the page host's result unchanged; Next is focused whether or not the load
		/// succeeded.
		/// </summary>
		public bool LoadEditBackupSet( TaskScheduler.Task task, string fileName ) 
		{
			bool loaded = ucLocalBackupContainer.LoadEditBackupSet( task, fileName ); 
			ucBaseWizardContainer.NextButton.Focus(); 
			return loaded;
		}
		/// <summary>
		/// Makes the same call into the page host as LoadEditSchedule but leaves the Back button as
		/// it is.
		/// </summary>
		public void LoadEditBackupSchedule( TaskScheduler.Task task ) 
		{
			ucLocalBackupContainer.LoadEditSchedule( task ); 
			ucBaseWizardContainer.NextButton.Focus(); 
		}

		/// <summary>
		/// Restore counterpart of LoadBackupUI, using the restore wizard's header and left-panel
		/// colors.
		/// </summary>
		public void LoadRestoreUI() 
		{
			ucLocalBackupContainer.LoadRestoreUI();

			ucBaseWizardContainer.TitleTextColor = LanriVo.RebrandManager.TextColor_LocalRestoreWizard_Header;
			ucBaseWizardContainer.LeftPanelTextColor = LanriVo.RebrandManager.TextColor_LocalRestoreWizard_LeftPanel;

			ucBaseWizardContainer.NextButton.Focus(); 
		}

		/// <summary>
		/// Starts the restore flow for the given file name and focuses Next.
		/// </summary>
		public void LoadRestoreFileUI( string filename ) 
		{ 
			ucLocalBackupContainer.LoadRestoreFileUI( filename ); 
			ucBaseWizardContainer.NextButton.Focus(); 
		}


		#endregion

		#region Private Units
		
		/// <summary>
		/// Send application key events to LocalBackup 
		/// </summary>
		[DllImport("user32.dll", CharSet=CharSet.Auto)]
		private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// The strings localized based on the current step.
		/// </summary>
		private class FormResources
		{ 
			/// <summary>
			/// Both strings start empty, so a page no case handles, such as NothingPage, clears the
			/// title and description.
			/// </summary>
			private string _title = string.Empty;
			public string Title { get { return _title; } set { _title = value; } }
			private string _leftPaneText = string.Empty;
			public string LeftPaneText { get { return _leftPaneText; } set { _leftPaneText = value; } }
		}

		/// <summary>
		/// The override for the base class' FormForeColor.
		/// </summary>
		public override Color ForeColor
		{
			get { return base.ForeColor; }
			set
			{
				// The color is pushed to the page host and the frame explicitly, so all three stay
				// the same.
				base.ForeColor = value;
				ucLocalBackupContainer.ForeColor = value;
				ucBaseWizardContainer.ForeColor = value;
			}
		}

		#endregion

		#region Strings / Form/User Control / Menu Options / Form Logic Handlers

		/// <summary>
		/// Returns the resources for the current step.
		/// </summary>
		private LocalBackupStepForm.FormResources GetFormResources( WizardPages wizardPageId )
		{
			// Updates the step history for the page being shown and builds its title and left-pane
			// text; called on every WizardPageChanged.
			LocalBackupStepForm.FormResources formResources = new LocalBackupStepForm.FormResources();
			string stepNumber = string.Empty;

			// A revisited page (going Back) pops newer pages until it is on top, while a new page
			// is pushed. Example: BackupTypePage, BackupFilesetPage, BackupLocationPage give
			// counts 1, 2, 3; returning to BackupFilesetPage pops BackupLocationPage and the count
			// is 2 again.
			if ( _stepStack.Contains( wizardPageId ) )
			{
				// Contains was true, so the page is somewhere in the stack and popping reaches it
				// before the stack runs out.
				while( !((WizardPages)_stepStack.Peek()).Equals(wizardPageId) || _stepStack.Count == 0 )
				{
					_stepStack.Pop();
				}
			}
			else
			{
				// Every new page is pushed, including pages whose title shows no step number, so
				// they still raise the count for pages after them.
				_stepStack.Push( wizardPageId );
			}

			// Count is at least 1 here because the page was just found or pushed, so stepNumber
			// always gets the formatted prefix.
			if ( _stepStack.Count > 0 )
			{
					stepNumber = string.Format( LocalBackup.Properties.Resources.LocalBackupStepForm_Step, 
							_stepStack.Count.ToString() );
			}

			// Under OEMReady most titles come from WiseResources; cases that read the left-pane
			// text from Resources in both branches change only the title.
			switch ( wizardPageId )
			{
				case WizardPages.BackupTypePage:

					if( LanriVo.AppSettings.ConfigurationType == LanriVo.ConfigurationType.OEMReady )
					{
						formResources.Title = stepNumber + LocalBackup.Properties.WiseResources.LocalBackupStepForm_Title_ManageLocalBackup;
						formResources.LeftPaneText = LocalBackup.Properties.WiseResources.LocalBackupStepForm_Left_ManageLocalBackup;
					}
					else
					{
						formResources.Title = stepNumber + LocalBackup.Properties.Resources.LocalBackupStepForm_Title_ManageLocalBackup;
						formResources.LeftPaneText = LocalBackup.Properties.Resources.LocalBackupStepForm_Left_ManageLocalBackup;
					}
					break;

				case WizardPages.BackupModePage:
					// This title is a format string that takes the step count itself instead of
					// being prefixed with stepNumber.
					formResources.Title = string.Format( LocalBackup.Properties.Resources.LocalBackupStepForm_Title_BackupModePage
					, _stepStack.Count.ToString() );

					formResources.LeftPaneText = LocalBackup.Properties.Resources.LocalBackupStepForm_Left_BackupModePage;
					break;

				case WizardPages.BackupPreviousPage:
					if( LanriVo.AppSettings.ConfigurationType == LanriVo.ConfigurationType.OEMReady )
					{
						formResources.Title = stepNumber + LocalBackup.Properties.WiseResources.LocalBackupStepForm_Title_SetupIncrementalBackup;
						formResources.LeftPaneText = LocalBackup.Properties.WiseResources.LocalBackupStepForm_Left_SetupIncrementalBackup;
					}
					else
					{
						formResources.Title = stepNumber + LocalBackup.Properties.Resources.LocalBackupStepForm_Title_SetupIncrementalBackup;
						formResources.LeftPaneText = LocalBackup.Properties.Resources.LocalBackupStepForm_Left_SetupIncrementalBackup;
					}
					break;

				// Schedule management shows no step number and uses the same strings in every
				// configuration.
				case WizardPages.BackupManageSchedules:
					formResources.Title = LocalBackup.Properties.Resources.LocalBackupStepForm_Title_ManageScheduledBackup;
					formResources.LeftPaneText = LocalBackup.Properties.Resources.LocalBackupStepForm_Left_ManageScheduledBackup;
					break;

				case WizardPages.BackupFilesetPage:
					if( LanriVo.AppSettings.ConfigurationType == LanriVo.ConfigurationType.OEMReady )
					{
						formResources.Title = stepNumber + LocalBackup.Properties.WiseResources.LocalBackupStepForm_Title_WhatDoYouWantToBackup;
						formResources.LeftPaneText = LocalBackup.Properties.WiseResources.LocalBackupStepForm_Left_WhatDoYouWantToBackup;
					}
					else
					{
						formResources.Title = stepNumber + LocalBackup.Properties.Resources.LocalBackupStepForm_Title_WhatDoYouWantToBackup;
						formResources.LeftPaneText = LocalBackup.Properties.Resources.LocalBackupStepForm_Left_WhatDoYouWantToBackup;
					}
					break;

				// The excludes, settings, progress and summary titles have no step prefix, though
				// these pages still count in the stack.
				case WizardPages.BackupExcludesPage:

					if( LanriVo.AppSettings.ConfigurationType == LanriVo.ConfigurationType.OEMReady )
					{
						formResources.Title = LocalBackup.Properties.WiseResources.LocalBackupStepForm_Title_BackupExcludesPage;
					}
					else
					{
						formResources.Title = LocalBackup.Properties.Resources.LocalBackupStepForm_Title_BackupExcludesPage;
					}

					formResources.LeftPaneText = LocalBackup.Properties.Resources.LocalBackupStepForm_Left_BackupExcludesPage;
					break;

				case WizardPages.BackupLocationPage:
					
					if( LanriVo.AppSettings.ConfigurationType == LanriVo.ConfigurationType.OEMReady )
					{

						formResources.Title = stepNumber + LocalBackup.Properties.WiseResources.LocalBackupStepForm_Title_BackupLocationPage;
						// The left-pane text is a format string that receives the default local
						// backup folder.
						formResources.LeftPaneText = string.Format( LocalBackup.Properties.WiseResources.LocalBackupStepForm_Left_BackupLocationPage
							, LanriVo.AppSettings.LocalBackupDefaultFolder);
					}
					else
					{
						formResources.Title = stepNumber + LocalBackup.Properties.Resources.LocalBackupStepForm_Title_BackupLocationPage;
						formResources.LeftPaneText = string.Format( LocalBackup.Properties.Resources.LocalBackupStepForm_Left_BackupLocationPage
							, LanriVo.AppSettings.LocalBackupDefaultFolder);
					}
					break;

				case WizardPages.BackupSettingsPage:
					if( LanriVo.AppSettings.ConfigurationType == LanriVo.ConfigurationType.OEMReady )
					{
						formResources.Title = LocalBackup.Properties.WiseResources.LocalBackupStepForm_Title_BackupSettingsPage;
					}
					else
					{
						formResources.Title = LocalBackup.Properties.Resources.LocalBackupStepForm_Title_BackupSettingsPage;
					}
					formResources.LeftPaneText = LocalBackup.Properties.Resources.LocalBackupStepForm_Left_BackupSettingsPage;
					break;

				case WizardPages.BackupSchedulePage:
					if( LanriVo.AppSettings.ConfigurationType == LanriVo.ConfigurationType.OEMReady )
					{
						formResources.Title = stepNumber + LocalBackup.Properties.WiseResources.LocalBackupStepForm_Title_BackupSchedulePage;
						formResources.LeftPaneText = LocalBackup.Properties.WiseResources.LocalBackupStepForm_Left_BackupSchedulePage;
					}
					else
					{
						formResources.Title = stepNumber + LocalBackup.Properties.Resources.LocalBackupStepForm_Title_BackupSchedulePage;
						formResources.LeftPaneText = LocalBackup.Properties.Resources.LocalBackupStepForm_Left_BackupSchedulePage;
					}
					break;

				case WizardPages.BackupProgressPage:
					formResources.Title = LocalBackup.Properties.Resources.LocalBackupStepForm_Title_BackupProgressPage;
					formResources.LeftPaneText = LocalBackup.Properties.Resources.LocalBackupStepForm_Left_BackupProgressPage;
					break;

				case WizardPages.RestoreLocationPage:
					if( LanriVo.AppSettings.ConfigurationType == LanriVo.ConfigurationType.OEMReady )
					{
						formResources.Title = stepNumber + LocalBackup.Properties.WiseResources.LocalBackupStepForm_Title_RestoreLocationPage;
						formResources.LeftPaneText = LocalBackup.Properties.WiseResources.LocalBackupStepForm_Left_RestoreLocationPage;
					}
					else
					{
						formResources.Title = stepNumber + LocalBackup.Properties.Resources.LocalBackupStepForm_Title_RestoreLocationPage;
						formResources.LeftPaneText = LocalBackup.Properties.Resources.LocalBackupStepForm_Left_RestoreLocationPage;
					}
					break;

				case WizardPages.RestoreModePage:

					if( LanriVo.AppSettings.ConfigurationType == LanriVo.ConfigurationType.OEMReady )
					{
						formResources.Title = stepNumber + LocalBackup.Properties.WiseResources.LocalBackupStepForm_Title_RestoreModePage;
						formResources.LeftPaneText = LocalBackup.Properties.WiseResources.LocalBackupStepForm_Left_RestoreModePage;
					}
					else
					{
						formResources.Title = stepNumber + LocalBackup.Properties.Resources.LocalBackupStepForm_Title_RestoreModePage;
						formResources.LeftPaneText = LocalBackup.Properties.Resources.LocalBackupStepForm_Left_RestoreModePage;
					}
					break;

				case WizardPages.RestoreDestinationPage:

					if( LanriVo.AppSettings.ConfigurationType == LanriVo.ConfigurationType.OEMReady )
					{
						formResources.Title = stepNumber + LocalBackup.Properties.WiseResources.LocalBackupStepForm_Title_RestoreDestinationPage;
					}
					else
					{
						formResources.Title = stepNumber + LocalBackup.Properties.Resources.LocalBackupStepForm_Title_RestoreDestinationPage;
					}
					formResources.LeftPaneText = LocalBackup.Properties.Resources.LocalBackupStepForm_Left_RestoreDestinationPage;
					break;

				case WizardPages.RestoreFilesetPage:

					if( LanriVo.AppSettings.ConfigurationType == LanriVo.ConfigurationType.OEMReady )
					{
						formResources.Title = stepNumber + LocalBackup.Properties.WiseResources.LocalBackupStepForm_Title_RestoreFilesetPage;
					}
					else
					{
						formResources.Title = stepNumber + LocalBackup.Properties.Resources.LocalBackupStepForm_Title_RestoreFilesetPage;
					}
					formResources.LeftPaneText = LocalBackup.Properties.Resources.LocalBackupStepForm_Left_RestoreFilesetPage;
					break;

				case WizardPages.RestoreSettingsPage:

					if( LanriVo.AppSettings.ConfigurationType == LanriVo.ConfigurationType.OEMReady )
					{
						formResources.Title = stepNumber + LocalBackup.Properties.WiseResources.LocalBackupStepForm_Title_RestoreSettingsPage;
					}
					else
					{
						formResources.Title = stepNumber + LocalBackup.Properties.Resources.LocalBackupStepForm_Title_RestoreSettingsPage;
					}
					formResources.LeftPaneText = LocalBackup.Properties.Resources.LocalBackupStepForm_Left_RestoreSettingsPage;
					break;

				case WizardPages.RestoreProgressPage:
					if( LanriVo.AppSettings.ConfigurationType == LanriVo.ConfigurationType.OEMReady )
					{
						formResources.Title = LocalBackup.Properties.WiseResources.LocalBackupStepForm_Title_RestoreProgressPage;
					}
					else
					{
						formResources.Title = LocalBackup.Properties.Resources.LocalBackupStepForm_Title_RestoreProgressPage;
					}
					formResources.LeftPaneText = LocalBackup.Properties.Resources.LocalBackupStepForm_Left_RestoreProgressPage;
					break;

				// Edit schedule, like schedule management, has no step prefix and no OEMReady
				// variant.
				case WizardPages.EditScedulePage:
					formResources.Title = LocalBackup.Properties.Resources.LocalBackupStepForm_Title_EditScedulePage;
					formResources.LeftPaneText = LocalBackup.Properties.Resources.LocalBackupStepForm_Left_EditScedulePage;
					break;

				case WizardPages.SummaryPage:
					if( LanriVo.AppSettings.ConfigurationType == LanriVo.ConfigurationType.OEMReady )
					{
						formResources.Title = LocalBackup.Properties.WiseResources.LocalBackupStepForm_Title_SummaryPage;
						formResources.LeftPaneText = LocalBackup.Properties.WiseResources.LocalBackupStepForm_Left_SummaryPage;
					}
					else
					{
						formResources.Title = LocalBackup.Properties.Resources.LocalBackupStepForm_Title_SummaryPage;
						formResources.LeftPaneText = LocalBackup.Properties.Resources.LocalBackupStepForm_Left_SummaryPage;
					}
					break;

				// NothingPage leaves both strings empty, which blanks the header.
				case WizardPages.NothingPage:
					break;

			}
			return formResources;
		}

		/// <summary>
		/// Replaces the whole header, so any control-specific description from
		/// ShowControlSpecificInformation is overwritten on each page change.
		/// </summary>
		private void ApplyFormResources( LocalBackupStepForm.FormResources formResources )
		{
			ucBaseWizardContainer.TitleText = formResources.Title;
			ucBaseWizardContainer.DescriptionText = formResources.LeftPaneText;
		}

		#endregion

		#region Control Specific Strings

		/// <summary>
		/// Handles WizardPageControlChanged: for each control identifier the page host reports, the
		/// left-pane description is swapped for text about that control while the title stays as it
		/// is.
		/// </summary>
		private void ShowControlSpecificInformation( object sender, WizardPageControlChangedEventArgs e )
		{
			//catch all in trace
			LanriVo.SysLog.Trace( "Control event: " + e.Ctrl.ToString() );
			// Records the description on screen before any case below replaces it.
			_currentDescription = ucBaseWizardContainer.DescriptionText;
			switch( e.Ctrl )
			{
				// Schedules text is the same in every configuration; the other cases use
				// WiseResources under OEMReady.
				case LocalBackupLib._WizardControlEnum.wizControlSchedules:
					ucBaseWizardContainer.DescriptionText = LocalBackup.Properties.Resources.LocalBackupStepForm_Left_ManageSchedules;
					break;
				case LocalBackupLib._WizardControlEnum.wizControlSelectExisting:
					if( LanriVo.AppSettings.ConfigurationType == LanriVo.ConfigurationType.OEMReady )
					{
						ucBaseWizardContainer.DescriptionText = LocalBackup.Properties.WiseResources.LocalBackupStepForm_Left_SelectExisting;
					}
					else
					{
						ucBaseWizardContainer.DescriptionText = LocalBackup.Properties.Resources.LocalBackupStepForm_Left_SelectExisting;
					}
					break;
				case LocalBackupLib._WizardControlEnum.wizControlCreateIncremental:
					if( LanriVo.AppSettings.ConfigurationType == LanriVo.ConfigurationType.OEMReady )
					{
						ucBaseWizardContainer.DescriptionText = LocalBackup.Properties.WiseResources.LocalBackupStepForm_Left_CreateIncremental;
					}
					else
					{
						ucBaseWizardContainer.DescriptionText = LocalBackup.Properties.Resources.LocalBackupStepForm_Left_CreateIncremental;
					}
					break;
				case LocalBackupLib._WizardControlEnum.wizControlFullBackup:
					if( LanriVo.AppSettings.ConfigurationType == LanriVo.ConfigurationType.OEMReady )
					{
						ucBaseWizardContainer.DescriptionText = LocalBackup.Properties.WiseResources.LocalBackupStepForm_Left_FullBackup;
					}
					else
					{
						ucBaseWizardContainer.DescriptionText = LocalBackup.Properties.Resources.LocalBackupStepForm_Left_FullBackup;
					}
					break;
				case LocalBackupLib._WizardControlEnum.wizControlIncrementalBackup:
					if( LanriVo.AppSettings.ConfigurationType == LanriVo.ConfigurationType.OEMReady )
					{
						ucBaseWizardContainer.DescriptionText = LocalBackup.Properties.WiseResources.LocalBackupStepForm_Left_IncrementalBackup;
					}
					else
					{
						ucBaseWizardContainer.DescriptionText = LocalBackup.Properties.Resources.LocalBackupStepForm_Left_IncrementalBackup;
					}
					break;
				case LocalBackupLib._WizardControlEnum.None:
					ucBaseWizardContainer.DescriptionText = _currentDescription;
					break;
			}
		}

		#endregion

		/// <summary>
		/// Disposes the designer components container only on explicit disposal, then always lets
		/// the base class dispose.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LocalBackupStepForm));
			this.ctmAdvanced = new System.Windows.Forms.ContextMenu();
			this.mnuMiscBackupSettings = new System.Windows.Forms.MenuItem();
			this.mnuAddModifyFileExclusionFilters = new System.Windows.Forms.MenuItem();
			this.btnAdvaced = CyveTix.LocalWizardFactory.Instance.CreateAdvancedButton();
			this.ucLocalBackupContainer = new LocalBackupContainer();
			this.ucBaseWizardContainer = CyveTix.OnlineWizardFactory.Instance.CreateWizardContainer();
			this.SuspendLayout();
			// 
			// ctmAdvanced
			// 
			this.ctmAdvanced.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.mnuMiscBackupSettings,
																						this.mnuAddModifyFileExclusionFilters});
			this.ctmAdvanced.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctmAdvanced.RightToLeft")));
			// 
			// mnuMiscBackupSettings
			// 
			this.mnuMiscBackupSettings.Enabled = ((bool)(resources.GetObject("mnuMiscBackupSettings.Enabled")));
			this.mnuMiscBackupSettings.Index = 0;
			this.mnuMiscBackupSettings.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuMiscBackupSettings.Shortcut")));
			this.mnuMiscBackupSettings.ShowShortcut = ((bool)(resources.GetObject("mnuMiscBackupSettings.ShowShortcut")));
			this.mnuMiscBackupSettings.Text = resources.GetString("mnuMiscBackupSettings.Text");
			this.mnuMiscBackupSettings.Visible = ((bool)(resources.GetObject("mnuMiscBackupSettings.Visible")));
			this.mnuMiscBackupSettings.Click += new System.EventHandler(this.mnuMiscBackupSettings_Click);
			// 
			// mnuAddModifyFileExclusionFilters
			// 
			this.mnuAddModifyFileExclusionFilters.Enabled = ((bool)(resources.GetObject("mnuAddModifyFileExclusionFilters.Enabled")));
			this.mnuAddModifyFileExclusionFilters.Index = 1;
			this.mnuAddModifyFileExclusionFilters.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuAddModifyFileExclusionFilters.Shortcut")));
			this.mnuAddModifyFileExclusionFilters.ShowShortcut = ((bool)(resources.GetObject("mnuAddModifyFileExclusionFilters.ShowShortcut")));
			this.mnuAddModifyFileExclusionFilters.Text = resources.GetString("mnuAddModifyFileExclusionFilters.Text");
			this.mnuAddModifyFileExclusionFilters.Visible = ((bool)(resources.GetObject("mnuAddModifyFileExclusionFilters.Visible")));
			this.mnuAddModifyFileExclusionFilters.Click += new System.EventHandler(this.mnuAddModifyFileExclusionFilters_Click);
			// 
			// btnAdvaced
			// 
			this.btnAdvaced.AccessibleDescription = resources.GetString("btnAdvaced.AccessibleDescription");
			this.btnAdvaced.AccessibleName = resources.GetString("btnAdvaced.AccessibleName");
			this.btnAdvaced.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAdvaced.Anchor")));
			this.btnAdvaced.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAdvaced.Dock")));
			this.btnAdvaced.Enabled = ((bool)(resources.GetObject("btnAdvaced.Enabled")));
			this.btnAdvaced.Font = ((System.Drawing.Font)(resources.GetObject("btnAdvaced.Font")));
			this.btnAdvaced.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnAdvaced.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAdvaced.ImeMode")));
			this.btnAdvaced.Location = ((System.Drawing.Point)(resources.GetObject("btnAdvaced.Location")));
			this.btnAdvaced.Name = "btnAdvaced";
			this.btnAdvaced.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAdvaced.RightToLeft")));
			this.btnAdvaced.Size = ((System.Drawing.Size)(resources.GetObject("btnAdvaced.Size")));
			this.btnAdvaced.TabIndex = ((int)(resources.GetObject("btnAdvaced.TabIndex")));
			this.btnAdvaced.Text = resources.GetString("btnAdvaced.Text");
			this.btnAdvaced.Visible = ((bool)(resources.GetObject("btnAdvaced.Visible")));
			this.btnAdvaced.Click += new System.EventHandler(this.btnAdvaced_Click);
			this.btnAdvaced.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAdvaced_MouseDown);
			// 
			// ucLocalBackupContainer
			// 
			this.ucLocalBackupContainer.AccessibleDescription = resources.GetString("ucLocalBackupContainer.AccessibleDescription");
			this.ucLocalBackupContainer.AccessibleName = resources.GetString("ucLocalBackupContainer.AccessibleName");
			this.ucLocalBackupContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucLocalBackupContainer.Anchor")));
			this.ucLocalBackupContainer.AutoScroll = ((bool)(resources.GetObject("ucLocalBackupContainer.AutoScroll")));
			this.ucLocalBackupContainer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucLocalBackupContainer.AutoScrollMargin")));
			this.ucLocalBackupContainer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucLocalBackupContainer.AutoScrollMinSize")));
			this.ucLocalBackupContainer.BackColor = System.Drawing.Color.SteelBlue;
			this.ucLocalBackupContainer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucLocalBackupContainer.BackgroundImage")));
			this.ucLocalBackupContainer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucLocalBackupContainer.Dock")));
			this.ucLocalBackupContainer.Enabled = ((bool)(resources.GetObject("ucLocalBackupContainer.Enabled")));
			this.ucLocalBackupContainer.Font = ((System.Drawing.Font)(resources.GetObject("ucLocalBackupContainer.Font")));
			this.ucLocalBackupContainer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucLocalBackupContainer.ImeMode")));
			this.ucLocalBackupContainer.Location = ((System.Drawing.Point)(resources.GetObject("ucLocalBackupContainer.Location")));
			this.ucLocalBackupContainer.Name = "ucLocalBackupContainer";
			this.ucLocalBackupContainer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucLocalBackupContainer.RightToLeft")));
			this.ucLocalBackupContainer.Size = ((System.Drawing.Size)(resources.GetObject("ucLocalBackupContainer.Size")));
			this.ucLocalBackupContainer.TabIndex = ((int)(resources.GetObject("ucLocalBackupContainer.TabIndex")));
			this.ucLocalBackupContainer.Visible = ((bool)(resources.GetObject("ucLocalBackupContainer.Visible")));
			this.ucLocalBackupContainer.ChangeCancelButton += new CyveTix.ChangeButtonEventHandler(this.ucLocalBackupContainer_ChangeCancelButton);
			this.ucLocalBackupContainer.Exit += new System.EventHandler(this.ucLocalBackupContainer_Exit);
			this.ucLocalBackupContainer.WizardPageControlChanged += new WizardPageControlChangedHandler(this.ShowControlSpecificInformation);
			this.ucLocalBackupContainer.WizardPageChanged += new WizardPageChangedHandler(this.ucLocalBackupContainer_WizardPageChanged);
			this.ucLocalBackupContainer.ChangeBackButton += new CyveTix.ChangeButtonEventHandler(this.ucLocalBackupContainer_ChangeBackButton);
			this.ucLocalBackupContainer.ChangeNextButton += new CyveTix.ChangeButtonEventHandler(this.ucLocalBackupContainer_ChangeNextButton);
			this.ucLocalBackupContainer.NextButtonFocus += new System.EventHandler(this.ucLocalBackupContainer_NextButtonFocus);
			this.ucLocalBackupContainer.BackButtonFocus += new System.EventHandler(this.ucLocalBackupContainer_BackButtonFocus);
			// 
			// ucBaseWizardContainer
			// 
			this.ucBaseWizardContainer.AccessibleDescription = resources.GetString("ucBaseWizardContainer.AccessibleDescription");
			this.ucBaseWizardContainer.AccessibleName = resources.GetString("ucBaseWizardContainer.AccessibleName");
			this.ucBaseWizardContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucBaseWizardContainer.Anchor")));
			this.ucBaseWizardContainer.AutoScroll = ((bool)(resources.GetObject("ucBaseWizardContainer.AutoScroll")));
			this.ucBaseWizardContainer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucBaseWizardContainer.AutoScrollMargin")));
			this.ucBaseWizardContainer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucBaseWizardContainer.AutoScrollMinSize")));
			this.ucBaseWizardContainer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucBaseWizardContainer.BackgroundImage")));
			this.ucBaseWizardContainer.DescriptionText = "";
			this.ucBaseWizardContainer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucBaseWizardContainer.Dock")));
			this.ucBaseWizardContainer.Enabled = ((bool)(resources.GetObject("ucBaseWizardContainer.Enabled")));
			this.ucBaseWizardContainer.Font = ((System.Drawing.Font)(resources.GetObject("ucBaseWizardContainer.Font")));
			this.ucBaseWizardContainer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucBaseWizardContainer.ImeMode")));
			this.ucBaseWizardContainer.Location = ((System.Drawing.Point)(resources.GetObject("ucBaseWizardContainer.Location")));
			this.ucBaseWizardContainer.Name = "ucBaseWizardContainer";
			this.ucBaseWizardContainer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucBaseWizardContainer.RightToLeft")));
			this.ucBaseWizardContainer.Size = ((System.Drawing.Size)(resources.GetObject("ucBaseWizardContainer.Size")));
			this.ucBaseWizardContainer.TabIndex = ((int)(resources.GetObject("ucBaseWizardContainer.TabIndex")));
			this.ucBaseWizardContainer.Visible = ((bool)(resources.GetObject("ucBaseWizardContainer.Visible")));
			// 
			// LocalBackupStepForm
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.ucLocalBackupContainer);
			this.Controls.Add(this.btnAdvaced);
			this.Controls.Add(this.ucBaseWizardContainer);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "LocalBackupStepForm";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Shows the Advanced button only on SummaryPage, then recomputes the step number and
		/// header strings for the new page.
		/// </summary>
		private void ucLocalBackupContainer_WizardPageChanged( object LocalBackupContainer, WizardPageChangedEventArgs PageChangedInfo )
		{
			btnAdvaced.Visible = ( WizardPages.SummaryPage == PageChangedInfo.NewPageId );

			LocalBackupStepForm.FormResources formResources = GetFormResources( PageChangedInfo.NewPageId );

			ApplyFormResources( formResources );	
		}

		/// <summary>
		/// Raised when the page host is done; FinishResult is set before Close so the result is
		/// already in place while the form closes.
		/// </summary>
		private void ucLocalBackupContainer_Exit(object sender, System.EventArgs e)
		{
			// Torritix always closes the application, whatever the summary page chose.
			if( LanriVo.AppSettings.ConfigurationType == LanriVo.ConfigurationType.Torritix )
			{
				// only close the application
				FinishResult = CyveTix.FinishResult.CloseApplication;
			}
			else
			{
				// Any result type other than CloseApplication, including unknown ones, sends the
				// user to the home page.
				switch( ucLocalBackupContainer.GetResultType )
				{
					case LocalWizardSummary.ResultType.CloseApplication:
						FinishResult = CyveTix.FinishResult.CloseApplication;
						break;

					case LocalWizardSummary.ResultType.GoToHomePage:
						FinishResult = CyveTix.FinishResult.GoToHomePage;
						break;

					default:
						FinishResult = CyveTix.FinishResult.GoToHomePage;
						break;
				}
			}

			Close();
		}

		/// <summary>
		/// Only forwards; the page change that follows comes back through WizardPageChanged, which
		/// updates the header and step count.
		/// </summary>
		private void NextButton_Click(object sender, System.EventArgs e)
		{
			ucLocalBackupContainer.Next();
		}

		private void BackButton_Click(object sender, System.EventArgs e)
		{
			ucLocalBackupContainer.Back();
		}

		/// <summary>
		/// Stops the page host first, then copies the result the frame chose into FinishResult.
		/// </summary>
		private void ucBaseWizardContainer_Finish(object sender, CyveTix.FinishWizardEventArgs args )
		{
			ucLocalBackupContainer.Cancel();
			FinishResult = args.Result;
		}

		/// <summary>
		/// The three Change Button handlers apply the page host's requested state to the matching
		/// frame button through ChangeButton.
		/// </summary>
		private void ucLocalBackupContainer_ChangeCancelButton(object sender, CyveTix.ChangeButtonEventArgs e)
		{
			ChangeButton( ucBaseWizardContainer.CancelButton, e );
		}

		private void ucLocalBackupContainer_ChangeBackButton(object sender, CyveTix.ChangeButtonEventArgs e)
		{
			ChangeButton( ucBaseWizardContainer.BackButton, e );
		}

		private void ucLocalBackupContainer_ChangeNextButton(object sender, CyveTix.ChangeButtonEventArgs e)
		{
			ChangeButton( ucBaseWizardContainer.NextButton, e );
		}

		/// <summary>
		/// A null Name keeps the button's current caption, while Enabled and Visible are always
		/// applied.
		/// </summary>
		private void ChangeButton( System.Windows.Forms.Button button, CyveTix.ChangeButtonEventArgs e )
		{
			if( e.Name != null )
			{
				button.Text = e.Name;
			}

			button.Enabled = e.Enabled;
			button.Visible = e.Visible;
		}

		/// <summary>
		/// Opens the Advanced menu just below the button's lower-left corner; the point is in form
		/// coordinates because the menu is shown relative to this form.
		/// </summary>
		private void ShowAdvacedMenu()
		{
			this.ctmAdvanced.Show( this, new System.Drawing.Point( this.btnAdvaced.Left, this.btnAdvaced.Bottom ) );
		}
		
		/// <summary>
		/// Opens the menu as soon as the mouse is pressed; the Click handler also covers keyboard
		/// activation of the button.
		/// </summary>
		private void btnAdvaced_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ShowAdvacedMenu();
		}

		private void btnAdvaced_Click(object sender, System.EventArgs e)
		{
			ShowAdvacedMenu();
		}

		/// <summary>
		/// Both menu items hand off to the page host, which owns the settings they change.
		/// </summary>
		private void mnuMiscBackupSettings_Click(object sender, System.EventArgs e)
		{
			ucLocalBackupContainer.ShowMiscBackupSettings();
		}

		private void mnuAddModifyFileExclusionFilters_Click(object sender, System.EventArgs e)
		{
			ucLocalBackupContainer.ShowAddModifyFileExclusionFilters();
		}

		/// <summary>
		/// Next gets focus through the frame's SetNextFocus, while Back is focused directly below.
		/// </summary>
		private void ucLocalBackupContainer_NextButtonFocus(object sender, System.EventArgs e)
		{
			ucBaseWizardContainer.SetNextFocus();
		}

		private void ucLocalBackupContainer_BackButtonFocus(object sender, System.EventArgs e)
		{
			ucBaseWizardContainer.BackButton.Focus();
		}

		/// <summary>
		/// Hands focus that lands on the ContainerPanel on to the page host inside it, so keys
		/// reach the wizard page.
		/// </summary>
		private void ContainerPanel_GotFocus(object sender, System.EventArgs e)
		{
			ucLocalBackupContainer.Focus();
		}

		#region ProcessCmdKey

/*		LocalBackup processes OnPreTranslateMessage events, which would be control/key events
		generated by the controls.  The user control is transparent to the BaseWizardContainer
		allowing it to call OnProcessCmdKey for the following key combinations.  We need to
		call our parent's function which overrides ProcessCmdKey; that way, the shortcut
		keys are processed.  We should only have to do this from LocalBackupStepForm and not
		from all the classes it contains.
*/
		private void ucBaseWizardContainer_OnProcessCmdKey(object sender, BaseWizardContainer.ProcessCmdKeyEventArgs e)
		{
			// Pass up the message to the OnPreTranslate
			if( Environment.OSVersion.Platform == PlatformID.Win32NT )
				SendMessage( ucLocalBackupContainer.ucAxAxLocalBackup.Handle, ( uint )(e.Msg.Msg), e.Msg.WParam, e.Msg.LParam );
		}

		#endregion
	}
}
