/*
 * Runs a four-step online backup wizard inside a factory-made inner container, which raises
 * ClickNext, ClickBack and Finish. Those events route to btnNext_Click, btnPrev_Click and
 * OnFinish. The zero-based currStep indexes ctrls, runs from 0 to MaxStep (3), and changes only
 * through the Next/Back handlers and the size-overflow handler. Account must be assigned before
 * Next is pressed on step 0, because the getter throws while it is unset. btnNext_Click validates
 * the current step before advancing. On the last step it applies all steps' settings, saves the
 * account and raises Finish.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using PrinoVik.FSProviders;

using NordaRix;
using SOSLibrary;
using SOSLibrary.SosClasses;
using SOSLibrary.TaskSheduler;

using LanriVo;
using LanriVo.Properties;

namespace CyveTix.Backup
{
	public class OnlineBackupContainer : BaseWizardContainer
	{
		private Account _account;
        private OnlineBackupStep1  step1;
		private OnlineBackupStep2  step2;
		private OnlineBackupStep3  step3;
		private OnlineBackupStep4  step4;
		private int currStep;
		/// <summary>
		/// Created by the factory inside InitializeComponent, not by new, so a derived container
		/// can swap in its own type; the button, panel and text overrides below all forward to it.
		/// </summary>
		public BaseWizardContainer ucWizardContainer;
		private Container components = null;
		private Image _classicViewNormal;
		private Image _classicViewaActive;

		/// <summary>
		/// Helper for IsLast method
		/// </summary>
		private bool IsLast
		{
			get
			{
				return currStep==MaxStep;
			}
		}

		/// <summary>
		/// Array of steps forms
		/// </summary>
		protected BaseWizardStep[] ctrls  = new BaseWizardStep[4];

		/// <summary>
		/// The very last step
		/// </summary>
		private int MaxStep = 3;

        /// <summary>
        /// InitializeComponent must run first because it creates ucWizardContainer, which
        /// SetFinishText and the colour assignments below depend on. step1 and step4 share one
        /// overflow handler, and step4 is handed step1's ProtectFileManager so both steps use the
        /// same object.
        /// </summary>
        public OnlineBackupContainer()
        {
            InitializeComponent();

			step1 = OnlineWizardFactory.Instance.CreateOnlineBackupStep1(); 
			step2 = OnlineWizardFactory.Instance.CreateOnlineBackupStep2();
			step3 = OnlineWizardFactory.Instance.CreateOnlineBackupStep3();
			step4 = OnlineWizardFactory.Instance.CreateOnlineBackupStep4();

			ctrls = new BaseWizardStep[]{step1,step2,step3,step4};			

			SetFinishText(false);
			this.Update();
			this.Invalidate();

            step1.ucDirsAndFilesProtect.BackColor = Color.FromArgb(22, 82, 145);

			step1.SizeOverflow += new EventHandler(step1_SizeOverflow);
			step4.SizeOverflow += new EventHandler(step1_SizeOverflow);

			step4.ProtectFileManager = step1.ProtectFileManager;
			step4.FinishCalculate += new EventHandler(step4_FinishCalculate);

			ucWizardContainer.TitleTextColor = RebrandManager.TextColor_OnlineBackupWizard_Header;
			ucWizardContainer.LeftPanelTextColor = RebrandManager.TextColor_OnlineBackupWizard_LeftPanel;
		}

		public Account Account
		{
			get
			{
				if (_account == null)
					throw new Exception("Account cannot be NULL at Backup wizard user control");
				return _account; 
			}
			set 
			{
				// The setter pushes the account into each step. On a first launch, step2 falls
				// back to defaults when LoadFromAccount returns false; on later launches that
				// result is ignored.
				_account = value;
				step1.Account = _account;
				step4.CurrentAccount = _account;
				step1.SetSpacesValues();
				step4.SetSpacesValues();

				if (_account.IsFirstLaunchBackupWizard)
				{
					if (!step2.LoadFromAccount(_account))
						step2.SetDefault();
				}
				else
					step2.LoadFromAccount(_account);

				step3.Account = _account;
				step3.LoadFromAccount();
				step3.UcRadioSpeedControl.ReadConnectionSpeed();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing )
				if (components != null)
					components.Dispose();

			base.Dispose( disposing );
		}

		public override string TitleFormText
		{
			set
			{
				base.TitleFormText = value;
				ucWizardContainer.TitleFormText = value;
			}
		}

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OnlineBackupContainer));
			ucWizardContainer = OnlineWizardFactory.Instance.CreateWizardContainer();
			this.SuspendLayout();
			// 
			// ucWizardContainer
			// 
			ucWizardContainer.AccessibleDescription = resources.GetString("ucWizardContainer.AccessibleDescription");
			ucWizardContainer.AccessibleName = resources.GetString("ucWizardContainer.AccessibleName");
			ucWizardContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucWizardContainer.Anchor")));
			ucWizardContainer.AutoScroll = ((bool)(resources.GetObject("ucWizardContainer.AutoScroll")));
			ucWizardContainer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucWizardContainer.AutoScrollMargin")));
			ucWizardContainer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucWizardContainer.AutoScrollMinSize")));
			ucWizardContainer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucWizardContainer.Dock")));
			ucWizardContainer.Enabled = ((bool)(resources.GetObject("ucWizardContainer.Enabled")));
			ucWizardContainer.Font = ((System.Drawing.Font)(resources.GetObject("ucWizardContainer.Font")));
			ucWizardContainer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucWizardContainer.ImeMode")));
			ucWizardContainer.Location = ((System.Drawing.Point)(resources.GetObject("ucWizardContainer.Location")));
			ucWizardContainer.Name = "ucWizardContainer";
			ucWizardContainer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucWizardContainer.RightToLeft")));
			ucWizardContainer.Size = ((System.Drawing.Size)(resources.GetObject("ucWizardContainer.Size")));
            ucWizardContainer.TabIndex = ((int)(resources.GetObject("ucWizardContainer.TabIndex")));
			ucWizardContainer.Visible = ((bool)(resources.GetObject("ucWizardContainer.Visible")));

			ucWizardContainer.ClickNext += new EventHandler(ucWizardContainer_ClickNext);
			ucWizardContainer.ClickBack += new EventHandler(ucWizardContainer_ClickBack);
			ucWizardContainer.Finish += new FinishWizardEventHandler(ucWizardContainer_Finish);

			// 
			// BackupWizardContainer
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(ucWizardContainer);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "OnlineBackupContainer";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Load += new System.EventHandler(this.BackupWizardContainer_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Stops step1's work and clears the file-system cache before the base raises Finish, so
		/// every exit path (Skip from Back, Finish from Next, the inner container's Finish)
		/// releases them.
		/// </summary>
		protected override void OnFinish(FinishResult result)
		{
			step1.Stop();
			FileSystemCache.Clear();

			base.OnFinish(result);
		}

		[Description("Classic view norml button image")]
		public Image ClassicViewButtonNormal
		{
 			get { return _classicViewNormal; }
 			set { _classicViewNormal = value; }
		}

		[Description("Classic view active button image")]
		public Image ClassicViewButtonActive
		{
			get { return _classicViewaActive; }
			set { _classicViewaActive = value; }
		}

		/// <summary>
		/// On the last step Next becomes Finish and its enabled state is left alone; btnNext_Click
		/// disables it and step4_FinishCalculate re-enables it. On other steps the button is always
		/// re-enabled.
		/// </summary>
		public void RefreshButtonsState()
		{
			//buttons changeing;
			SetFinishText(IsLast);
			if (!IsLast)
				EnableFinish(true);
		}

		/// <summary>
		/// Raised by step1 or step4 when the selection outgrows the account's space. From step 0
		/// only the message is shown. From a later step the details timer stops, automatic
		/// selection is switched on and the wizard jumps back to step 0.
		/// </summary>
		private void step1_SizeOverflow(object sender, EventArgs e)
		{
			step1.StopNotWait();
			ShowRunningMessage();
			if (currStep == 0)
				return;
			step4.timerUpdateDetails.Stop();
			step1.chkAuto.Checked = true;
			currStep = 0; //set step
			GoToStep(currStep);
			this.Update();
			this.Invalidate();

			//buttons changeing;
			RefreshButtonsState();
		}

		protected void btnPrev_Click(object sender, System.EventArgs e)
		{
			// Back on step 0 is treated as a skip and raises Finish with FinishResult.Skip,
			// because there is no earlier step.
			if (currStep == 0)
			{
				OnFinish(FinishResult.Skip);
				return;
			}

			step4.timerUpdateDetails.Stop();

			// Returning to step 0 with manual selection stops step1's running work without waiting
			// for it.
			if (currStep == 1 && !step1.chkAuto.Checked) //go from step1 to step0 - restart search
			{
				step1.StopNotWait();
			}
			
			currStep--;
			GoToStep(currStep);

			//buttons changeing;
			RefreshButtonsState();
		}

		protected void btnNext_Click(object sender, System.EventArgs e)
		{
			// Any return inside the switch keeps the wizard on the current step; only a break
			// reaches the advance code below.
			switch (currStep)
			{
				case 0:
					if (step1.chkAuto.Checked)
					{
						if (step1.IsCalculating)
						{
							SOSMessageBox.Show(this, Properties.Resources.MB_OnlineWizard_Calculating_size);
							return;
						}
						if (step1.IsSpaceExceeded)
						{
							ShowExceededMessage();
							return;
						}
					}
					step1.Start();
					System.Threading.Thread.Sleep(500);
					if (!step1.ExistSelectedItems())
					{
						SOSMessageBox.Show(this, Properties.Resources.MB_OnlineWizard_No_files_selected);
						return;
					}
					// The limit is in kilobytes and is multiplied by 1024 to bytes, e.g. 2048 KB
					// gives 2,097,152. A larger selection switches on automatic selection and
					// stays on step 0.
					if (step1.CacheFileManager.GetSize() > Account.AvialableSpaceInKb*1024)
					{
						step1.chkAuto.Checked = true;
						return; //not do next step
					}

					step4.FillFinishStep();
					break;
				case 1:
					if (!step2.AllowNext()) 
						return;
					break;
				case 2:
					if (!step3.AllowNext()) 
						return;

					// Prepare Summary of your data text
					System.Text.StringBuilder summary = new System.Text.StringBuilder();
					summary.Append("{\\rtf1 \\b ");
					summary.Append(Properties.Resources.SSOnlineWizard_Summary_of_your_data);
					summary.Append("\\b0 \\par ");
					summary.Append(Properties.Resources.SSOnlineWizard_of_data_selected);

					string step2Value = step2.ToString();

					// step2's text is RTF, so its wrapper and bold/paragraph codes are stripped to
					// fit inside the outer document; for example "{\rtf1 \b A\b0 \par B}" becomes
					// "A B".
					step2Value = step2Value.Replace("{\\rtf1 ", "");
					step2Value = step2Value.Replace("}", "");
					step2Value = step2Value.Replace("\\b0 ", "");
					step2Value = step2Value.Replace("\\b ", "");
					step2Value = step2Value.Replace("\\par ", " ");
					
					if (step2Value.Length > 0)
					{
						summary.Append("\\par ");
						summary.Append(step2Value);
					}

					string step3Value = step3.ToString();
					if (step3Value.Length > 0)
					{
					   summary.Append("\\par ");
					   summary.Append(step3Value);
					}

					summary.Append("}");

					step3.UcRadioSpeedControl.ApplyConnectionSpeed();
					step4.SetDetailsFormat(summary.ToString());

					step1.CacheFileManager.StopCalc();

					break;
				// On the last step Next acts as Finish. It saves the selection, step2, step3 and
				// the account, starts live protection only if protected files exist, optionally
				// starts a full backup, and raises Finish. IsLast is then true, so nothing
				// advances.
				case 3:   // wich started when click on "Finish"
					if (step1.IsSpaceExceeded)
					{
						EnableFinish(false);
						return;
					}
					step1.SaveProtectedList();
					step2.Apply(_account);
					step3.ApplyChanges();
					Account.Save();

					SysLog.Trace("Saving account's settings from Online Wizard...");

					if (step1.ucDirsAndFilesProtect.LiveProtectManager.ProtectedFilesNotSorted.Count > 0)
						TaskService.RunLiveProtect(this, _account, Config.HideTask);

					if (step4.RunBackupNow)
						TaskService.StartFullBackup(this.ParentForm, Account.Login);

					OnFinish(step4.GetResultType);
					break;
			}	

			// After advancing onto the last step, Finish stays disabled until step4 raises
			// FinishCalculate, and the details timer starts refreshing the summary.
			if (!IsLast)
			{
				currStep++;
				GoToStep(currStep);

				//buttons changeing;
				RefreshButtonsState();
				if (IsLast)
				{
					EnableFinish(false);
					step4.UpdateDetails();
					step4.timerUpdateDetails.Start();
				}
			}
		}

		public bool StartBackup
		{ 
			get
			{
				return step4.RunBackupNow;
			}
		}

		public override Button CancelButton
		{
			get { return ucWizardContainer.CancelButton; }
		}

		public override Button BackButton
		{
			get { return ucWizardContainer.BackButton; }
		}

		public override Button NextButton
		{
			get { return ucWizardContainer.NextButton; }
		}

		public override Panel ContainerPanel
		{
			get { return ucWizardContainer.ContainerPanel; }
		}

		public override Color TitleTextColor
		{
			set { ucWizardContainer.TitleTextColor = value; }
		}

		public override string TitleText
		{
			set { ucWizardContainer.TitleText = value; }
		}

		public override string DescriptionText
		{
			get { return ucWizardContainer.DescriptionText; }
			set { ucWizardContainer.DescriptionText = value; }
		}

		#region Protected Fields
 

		#endregion

		/// <summary>
		/// Passes the space limit in bytes and step1's current progress size, so the message can
		/// compare the two.
		/// </summary>
		private void ShowExceededMessage()
		{
			MessageWithUpgrateLink message = new MessageWithUpgrateLink(Account );
			message.ShowExceeded(this.ParentForm, Account.AvialableSpaceInKb*1024, step1.ProgressSize);	
		}

		private void ShowRunningMessage()
		{
			MessageWithUpgrateLink message = new MessageWithUpgrateLink(Account);
			message.ShowRunning(this.ParentForm, Account.AvialableSpaceInKb*1024);	
		}

		public void FillTreeView()
		{
			step1.FillTree();
		}

		private void BackupWizardContainer_Load(object sender, System.EventArgs e)
		{
			GoToStep(0);
		}

		private void step4_FinishCalculate(object sender, EventArgs e)
		{
            EnableFinish(true);
		}

		/// <summary>
		/// Helper method for Enable/Disable Finish button
		/// Redirect to ucWizardContainer at the container
		/// </summary>
		public override void EnableFinish(bool enable)
		{
            ucWizardContainer.EnableFinish(enable);
		}

		/// <summary>
		/// Helper method for change Next/Finish button
		/// </summary>
		public override void SetFinishText(bool isFinish)
		{
			ucWizardContainer.SetFinishText(isFinish);
		}

		/// <summary>
		/// The step must be 0 to 3, the bounds of ctrls, or indexing throws. The Back button is
		/// hidden only on step 0.
		/// </summary>
		protected virtual void GoToStep(int step)
		{
			SetStep(ctrls[step]);
			if (step == 0)
				SetFinishText(false);

			// set availability of back button
			BackButton.Visible = step != 0;
		}

		/// <summary>
		/// Helper method for changing active step
		///  Redirect to ucWizardContainer at the container
		/// </summary>
		public override void SetStep(BaseWizardStep wizardStep)
		{
			ucWizardContainer.SetStep(wizardStep);
		}

		private void ucWizardContainer_ClickBack(object sender, EventArgs e)
		{
			btnPrev_Click(sender, e);
		}

		private void ucWizardContainer_ClickNext(object sender, EventArgs e)
		{
			btnNext_Click(sender, e);
		}

		/// <summary>
		/// Forwards the inner container's Finish with its result, so OnFinish cleanup also runs on
		/// that path.
		/// </summary>
		private void ucWizardContainer_Finish(object sender, FinishWizardEventArgs args)
		{
			OnFinish(args.Result);
		}

		#region custom methods
		#endregion
	}
}
