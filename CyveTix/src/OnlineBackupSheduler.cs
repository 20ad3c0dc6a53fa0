/*
 * Provides a wizard step that turns a scheduled backup task on or off for an account, sets its
 * timing and chooses whether it may run while the user is logged off. LoadFromAccount finds the
 * account's task by name and copies its first trigger and flags into the controls. AllowNext
 * validates the page and, when needed, collects Windows credentials. Apply then saves the account
 * and creates or deletes the task with those credentials. The checkbox and editor change handlers
 * rewrite the description from TimeDescription, so any next-run text has to be written after they
 * fire.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

using SOSLibrary;
using SOSLibrary.TaskSheduler;
using LanriVo;
using NordaRix;
using CyveTix.Properties;
using TaskScheduler;

namespace CyveTix
{
	/// <summary>
	/// Summary description for OnlineBackuSheduler.
	/// </summary>
	public class OnlineBackupSheduler : BaseWizardStep
	{
		/// <summary>
		/// Created by the schedule factory rather than directly; its Value is the TaskTimeBase that
		/// Load and Apply exchange, and its ToString text feeds the description.
		/// </summary>
		protected BaseSheduleEdit ucSheduleEdit;
		protected System.Windows.Forms.GroupBox grpAllow;
		protected NordaRix.PictureCheckBox chkAllow;
		protected InfoBox lblScheduleDescription;
		protected PictureCheckBox chkAllowToRun;

		private NordaRix.ValidatorControls.ValidationSummary ucValidationSummary;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Set only by AllowNext and passed unchanged to SaveTaskSOSUA in Apply; it stays null
		/// until AllowNext has collected credentials.
		/// </summary>
		private WindowsCredentials _credentials;

		public OnlineBackupSheduler()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// The CheckedChanged handler is wired after Checked is set to true in
			// InitializeComponent, so the description is not filled there and must be filled here.
			lblScheduleDescription.Rtf = this.TimeDescription;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OnlineBackupSheduler));
			this.chkAllowToRun = new NordaRix.PictureCheckBox();
			this.grpAllow = new System.Windows.Forms.GroupBox();
			this.chkAllow = new NordaRix.PictureCheckBox();
			this.lblScheduleDescription = new NordaRix.InfoBox();
			this.ucSheduleEdit = SOSLibrary.TaskSheduler.ScheduleFactory.Instance.CreateSheduleEdit();
			this.ucValidationSummary = new NordaRix.ValidatorControls.ValidationSummary();
			this.SuspendLayout();
			// 
			// chkAllowToRun
			// 
			this.chkAllowToRun.AccessibleDescription = ((string)(resources.GetObject("chkAllowToRun.AccessibleDescription")));
			this.chkAllowToRun.AccessibleName = ((string)(resources.GetObject("chkAllowToRun.AccessibleName")));
			this.chkAllowToRun.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkAllowToRun.Anchor")));
			this.chkAllowToRun.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkAllowToRun.Appearance")));
			this.chkAllowToRun.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkAllowToRun.BackgroundImage")));
			this.chkAllowToRun.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAllowToRun.CheckAlign")));
			this.chkAllowToRun.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkAllowToRun.Dock")));
			this.chkAllowToRun.Enabled = ((bool)(resources.GetObject("chkAllowToRun.Enabled")));
			this.chkAllowToRun.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkAllowToRun.FlatStyle")));
			this.chkAllowToRun.Font = ((System.Drawing.Font)(resources.GetObject("chkAllowToRun.Font")));
			this.chkAllowToRun.Image = ((System.Drawing.Image)(resources.GetObject("chkAllowToRun.Image")));
			this.chkAllowToRun.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAllowToRun.ImageAlign")));
			this.chkAllowToRun.ImageIndex = ((int)(resources.GetObject("chkAllowToRun.ImageIndex")));
			this.chkAllowToRun.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkAllowToRun.ImeMode")));
			this.chkAllowToRun.Location = ((System.Drawing.Point)(resources.GetObject("chkAllowToRun.Location")));
			this.chkAllowToRun.Name = "chkAllowToRun";
			this.chkAllowToRun.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkAllowToRun.RightToLeft")));
			this.chkAllowToRun.Size = ((System.Drawing.Size)(resources.GetObject("chkAllowToRun.Size")));
			this.chkAllowToRun.TabIndex = ((int)(resources.GetObject("chkAllowToRun.TabIndex")));
			this.chkAllowToRun.Text = resources.GetString("chkAllowToRun.Text");
			this.chkAllowToRun.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAllowToRun.TextAlign")));
			this.chkAllowToRun.Visible = ((bool)(resources.GetObject("chkAllowToRun.Visible")));
			// 
			// grpAllow
			// 
			this.grpAllow.AccessibleDescription = ((string)(resources.GetObject("grpAllow.AccessibleDescription")));
			this.grpAllow.AccessibleName = ((string)(resources.GetObject("grpAllow.AccessibleName")));
			this.grpAllow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpAllow.Anchor")));
			this.grpAllow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpAllow.BackgroundImage")));
			this.grpAllow.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpAllow.Dock")));
			this.grpAllow.Enabled = ((bool)(resources.GetObject("grpAllow.Enabled")));
			this.grpAllow.Font = ((System.Drawing.Font)(resources.GetObject("grpAllow.Font")));
			this.grpAllow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpAllow.ImeMode")));
			this.grpAllow.Location = ((System.Drawing.Point)(resources.GetObject("grpAllow.Location")));
			this.grpAllow.Name = "grpAllow";
			this.grpAllow.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpAllow.RightToLeft")));
			this.grpAllow.Size = ((System.Drawing.Size)(resources.GetObject("grpAllow.Size")));
			this.grpAllow.TabIndex = ((int)(resources.GetObject("grpAllow.TabIndex")));
			this.grpAllow.TabStop = false;
			this.grpAllow.Text = resources.GetString("grpAllow.Text");
			this.grpAllow.Visible = ((bool)(resources.GetObject("grpAllow.Visible")));
			// 
			// chkAllow
			// 
			this.chkAllow.AccessibleDescription = ((string)(resources.GetObject("chkAllow.AccessibleDescription")));
			this.chkAllow.AccessibleName = ((string)(resources.GetObject("chkAllow.AccessibleName")));
			this.chkAllow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkAllow.Anchor")));
			this.chkAllow.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkAllow.Appearance")));
			this.chkAllow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkAllow.BackgroundImage")));
			this.chkAllow.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAllow.CheckAlign")));
			this.chkAllow.Checked = true;
			this.chkAllow.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAllow.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkAllow.Dock")));
			this.chkAllow.Enabled = ((bool)(resources.GetObject("chkAllow.Enabled")));
			this.chkAllow.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkAllow.FlatStyle")));
			this.chkAllow.Font = ((System.Drawing.Font)(resources.GetObject("chkAllow.Font")));
			this.chkAllow.Image = ((System.Drawing.Image)(resources.GetObject("chkAllow.Image")));
			this.chkAllow.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAllow.ImageAlign")));
			this.chkAllow.ImageIndex = ((int)(resources.GetObject("chkAllow.ImageIndex")));
			this.chkAllow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkAllow.ImeMode")));
			this.chkAllow.Location = ((System.Drawing.Point)(resources.GetObject("chkAllow.Location")));
			this.chkAllow.Name = "chkAllow";
			this.chkAllow.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkAllow.RightToLeft")));
			this.chkAllow.Size = ((System.Drawing.Size)(resources.GetObject("chkAllow.Size")));
			this.chkAllow.TabIndex = ((int)(resources.GetObject("chkAllow.TabIndex")));
			this.chkAllow.Text = resources.GetString("chkAllow.Text");
			this.chkAllow.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAllow.TextAlign")));
			this.chkAllow.Visible = ((bool)(resources.GetObject("chkAllow.Visible")));
			this.chkAllow.CheckedChanged += new System.EventHandler(this.chkAllow_CheckedChanged);
			// 
			// lblScheduleDescription
			// 
			this.lblScheduleDescription.AccessibleDescription = ((string)(resources.GetObject("lblScheduleDescription.AccessibleDescription")));
			this.lblScheduleDescription.AccessibleName = ((string)(resources.GetObject("lblScheduleDescription.AccessibleName")));
			this.lblScheduleDescription.AllowBold = false;
			this.lblScheduleDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblScheduleDescription.Anchor")));
			this.lblScheduleDescription.AutoScroll = ((bool)(resources.GetObject("lblScheduleDescription.AutoScroll")));
			this.lblScheduleDescription.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("lblScheduleDescription.AutoScrollMargin")));
			this.lblScheduleDescription.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("lblScheduleDescription.AutoScrollMinSize")));
			this.lblScheduleDescription.BackColor = System.Drawing.Color.AliceBlue;
			this.lblScheduleDescription.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblScheduleDescription.BackgroundImage")));
			this.lblScheduleDescription.BorderColor = System.Drawing.Color.Black;
			this.lblScheduleDescription.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblScheduleDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblScheduleDescription.Dock")));
			this.lblScheduleDescription.Enabled = ((bool)(resources.GetObject("lblScheduleDescription.Enabled")));
			this.lblScheduleDescription.Font = ((System.Drawing.Font)(resources.GetObject("lblScheduleDescription.Font")));
			this.lblScheduleDescription.ForeColor = System.Drawing.Color.Brown;
			this.lblScheduleDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblScheduleDescription.ImeMode")));
			this.lblScheduleDescription.InfoImage = null;
			this.lblScheduleDescription.Location = ((System.Drawing.Point)(resources.GetObject("lblScheduleDescription.Location")));
			this.lblScheduleDescription.Name = "lblScheduleDescription";
			this.lblScheduleDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblScheduleDescription.RightToLeft")));
			this.lblScheduleDescription.Rtf = "";
			this.lblScheduleDescription.Size = ((System.Drawing.Size)(resources.GetObject("lblScheduleDescription.Size")));
			this.lblScheduleDescription.TabIndex = ((int)(resources.GetObject("lblScheduleDescription.TabIndex")));
			this.lblScheduleDescription.TextMarginLeft = 80;
			this.lblScheduleDescription.Visible = ((bool)(resources.GetObject("lblScheduleDescription.Visible")));
			// 
			// ucSheduleEdit
			// 
			this.ucSheduleEdit.AccessibleDescription = ((string)(resources.GetObject("ucSheduleEdit.AccessibleDescription")));
			this.ucSheduleEdit.AccessibleName = ((string)(resources.GetObject("ucSheduleEdit.AccessibleName")));
			this.ucSheduleEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSheduleEdit.Anchor")));
			this.ucSheduleEdit.AutoScroll = ((bool)(resources.GetObject("ucSheduleEdit.AutoScroll")));
			this.ucSheduleEdit.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSheduleEdit.AutoScrollMargin")));
			this.ucSheduleEdit.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSheduleEdit.AutoScrollMinSize")));
			this.ucSheduleEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSheduleEdit.BackgroundImage")));
			this.ucSheduleEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSheduleEdit.Dock")));
			this.ucSheduleEdit.Enabled = ((bool)(resources.GetObject("ucSheduleEdit.Enabled")));
			this.ucSheduleEdit.Font = ((System.Drawing.Font)(resources.GetObject("ucSheduleEdit.Font")));
			this.ucSheduleEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSheduleEdit.ImeMode")));
			this.ucSheduleEdit.Location = ((System.Drawing.Point)(resources.GetObject("ucSheduleEdit.Location")));
			this.ucSheduleEdit.Name = "ucSheduleEdit";
			this.ucSheduleEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSheduleEdit.RightToLeft")));
			this.ucSheduleEdit.Size = ((System.Drawing.Size)(resources.GetObject("ucSheduleEdit.Size")));
			this.ucSheduleEdit.TabIndex = ((int)(resources.GetObject("ucSheduleEdit.TabIndex")));
			this.ucSheduleEdit.Visible = ((bool)(resources.GetObject("ucSheduleEdit.Visible")));
			this.ucSheduleEdit.ValueChanged += new System.EventHandler(this.ucSheduleEdit_ValueChanged);
			// 
			// ucValidationSummary
			// 
			this.ucValidationSummary.ContainerControl = this;
			// 
			// OnlineBackupSheduler
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.chkAllow);
			this.Controls.Add(this.ucSheduleEdit);
			this.Controls.Add(this.chkAllowToRun);
			this.Controls.Add(this.grpAllow);
			this.Controls.Add(this.lblScheduleDescription);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "OnlineBackupSheduler";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

		private void chkAllow_CheckedChanged(object sender, System.EventArgs e)
		{
			this.ChangeSheduleState();
		}

		/// <summary>
		/// Unchecking disables the timing editor and the logged-off option and blanks the
		/// description; checking enables both and rebuilds the description from the current editor
		/// value.
		/// </summary>
		public void ChangeSheduleState()
		{
			bool check = this.chkAllow.Checked;
			this.ucSheduleEdit.Enabled = check;
			this.chkAllowToRun.Enabled = check;
			if(check)
			{
				this.lblScheduleDescription.Rtf = this.TimeDescription;
			}
			else
			{
				this.lblScheduleDescription.Rtf = string.Empty;
			}
		}

		public bool LoadFromAccount(Account account)
		{
			// Apply uses the same login-derived name, so this lookup finds the task that Apply
			// saved.
			string taskTitle = TaskService.GetSOSUATaskName(account.Login);
			
			Scheduler scheduler = new Scheduler();
			Task task = scheduler.LoadTask(taskTitle);

			if(task == null)
			{
				// Setting Checked to false runs ChangeSheduleState through the handler, which
				// disables the editor and clears the description.
				this.chkAllow.Checked = false;
				return false;
			}

			this.chkAllow.Checked = true;

			TaskTimeBase tme;
			try
			{
				// Only the first trigger is read. A trigger the editor cannot represent turns
				// scheduling off and reports that no schedule was loaded.
				tme = TaskTimeBase.CreateTaskTime(task.Triggers[0]);
				this.ucSheduleEdit.Value = tme;
			}
			catch(System.NotSupportedException ex)
			{
				SysLog.LogError(ex, "Scheduler not supported.");
				this.chkAllow.Checked = false;
				return false;
			}

			// The date is formatted as the application's long date format, a space, then its time
			// format.
			string date = task.NextRunTime.ToString(AppSettings.LongDateFormat + " " + AppSettings.TimeFormat);

			// This must follow the Checked and Value assignments above, because their change
			// handlers rewrite the description and would overwrite this next-run text.
			this.lblScheduleDescription.Text = string.Format(Resources.SS_Main_NextBackupRun, date);

			// The checkbox means "run while logged off", so it shows the inverse of the
			// RunOnlyIfLoggedOn flag.
			bool isRunAs = (task.Flags & TaskFlags.RunOnlyIfLoggedOn) == TaskFlags.RunOnlyIfLoggedOn;
			this.chkAllowToRun.Checked = !isRunAs;

			return true;
		}

		/// <summary>
		/// If chkAllow is already checked, assigning true raises no CheckedChanged, so the
		/// description is not rebuilt here.
		/// </summary>
		public void SetDefault()
		{
			this.chkAllow.Checked = true;
			this.chkAllowToRun.Checked = false;
		}

		public void Apply(SOSLibrary.Account account)
		{
			try
			{
				// This is saved before the schedule is touched, so the flag stays cleared even
				// when scheduling fails.
				account.IsFirstLaunchBackupWizard = false;
			
				account.Save();
			
				string taskTitle = TaskService.GetSOSUATaskName(account.Login);

				// When scheduling is off, any existing task is deleted and the description label
				// is left unchanged.
				if(!chkAllow.Checked)
				{
					TaskService.DeleteVALSAFENScheduleTask(taskTitle);
					return;
				}
			
				TaskTimeBase value = this.ucSheduleEdit.Value;
			
				// Credentials are null unless AllowNext collected them from the login dialog.
				Task task = TaskService.SaveTaskSOSUA(account.Login, value, _credentials);
			
				if(task != null)
				{
					string date = task.NextRunTime.ToString(AppSettings.LongDateFormat + " " + AppSettings.TimeFormat);
							

					this.lblScheduleDescription.Text = string.Format(Resources.SS_Main_NextBackupRun, date);

				}
				else
				{
					// A null task from SaveTaskSOSUA means the schedule was not created; the user
					// is told, and the label keeps its earlier text.
					SOSMessageBox.Show(
						this, 
						Resources.MB_UnableCreateSchedule, 
						Resources.MB_Error, 
						MessageBoxButtons.OK,
						MessageBoxIcon.Information
						);
				}
			}
			catch(Exception ex)
			{
				// Errors are logged and shown but not rethrown, so the caller cannot tell that
				// saving failed.
				SysLog.LogError(ex, "Schedule backup saving error");
				SysLog.Trace("Error saving schedule of backup: " + ex.Message);

				SOSMessageBox.Show(
					this, 
					ex.Message, 
					MessageBoxButtons.OK,
					MessageBoxIcon.Error
					);
			}
		}

		public override bool AllowNext()
		{
			// Any failing validator on the page blocks the wizard before credentials are asked
			// for.
			if(!this.ucValidationSummary.IsValid())
				return false;
			
			// Credentials are asked for only when both boxes are checked. Cancelling the dialog
			// clears the logged-off option and keeps the user on this page.
			if(this.chkAllowToRun.Checked && this.chkAllow.Checked)
			{
				LoginForm l = new LoginForm();
				
				if(l.ShowDialog(ParentForm) != DialogResult.OK)
				{
					this.chkAllowToRun.Checked = false;
					return false;
				}
				
				this._credentials = l.WindowsCredentials;
			}
			
			return true;
		}

		/// <summary>
		/// Subclasses override this to change the bold phrase that starts the description.
		/// </summary>
		protected virtual string PrefixScheduleDescription
		{
			get{ return Resources.TaskTime_PerformProtection; }
		} 


		protected string TimeDescription
		{
			get
			{ 
				// Builds minimal RTF with a bold run closed by \b0. For a prefix P and schedule
				// text S, the box shows "P S." in bold.
				string s = @"{\rtf1 \b " + this.PrefixScheduleDescription + " " + this.ucSheduleEdit.Value.ToString() + @". \b0 }";
				 
				return  s;
			}
		}

		private void ucSheduleEdit_ValueChanged(object sender, System.EventArgs e)
		{
			this.lblScheduleDescription.Rtf = this.TimeDescription;
		}

		public override System.Drawing.Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
				// The editor's color is forwarded so it matches the page background.
				this.ucSheduleEdit.BackColor = value;
			}
		}

		#region GetDayNumberOfAWeek
		/// <summary>
		/// Maps Sunday to 1 through Saturday to 7, unlike DayOfWeek, which starts at 0 for Sunday.
		/// Wednesday gives 4.
		/// </summary>
		public static int GetDayNumberOfAWeek(DateTime value)
		{
			// Saturday falls to the default branch and gives 7.
			switch(value.DayOfWeek)
			{
				case (DayOfWeek.Sunday): return 1;
				case (DayOfWeek.Monday): return 2;
				case (DayOfWeek.Tuesday): return 3;
				case (DayOfWeek.Wednesday): return 4;
				case (DayOfWeek.Thursday): return 5;
				case (DayOfWeek.Friday): return 6;
				default: return 7;
			}
		}
		#endregion
	}
}
