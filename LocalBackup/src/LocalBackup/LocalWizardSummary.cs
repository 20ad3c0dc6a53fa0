/*
 * Summary page at the end of the local backup wizard, built on WizardSummary. LoadData takes
 * pipe-separated folder and file lists, the backup mode, the name and an optional schedule. It
 * registers the paths with a ProtectManager, writes a localized details sentence through
 * SetDetailsFormat, then fills the finish step with the sorted paths. GetResultType maps the base
 * class's SelectedRadio index to the action chosen after finishing.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using NordaRix;
using CyveTix;

namespace LocalBackup
{
	public class LocalWizardSummary : WizardSummary
	{
		private Label lblProtectedFilesAandFolders;
		private System.ComponentModel.IContainer components;

		public enum ResultType
		{
			CloseApplication,
			GoToManageShedule,
			GoToHomePage
		}

		public LocalWizardSummary.ResultType GetResultType
		{
			get
			{
				// Index 0 closes, 1 goes to schedule management and 2 goes home; any other value,
				// whether read or written, raises NotSupportedException.
				switch (SelectedRadio)
				{
					case 0:
						return ResultType.CloseApplication;
					case 1:
						return ResultType.GoToManageShedule;
					case 2:
						return ResultType.GoToHomePage;
					default:
						throw new NotSupportedException();

				}
			}
			set
			{
				switch (value)
				{
					case ResultType.CloseApplication:
						SelectedRadio = 0;
						break;
					case ResultType.GoToManageShedule:
						SelectedRadio = 1;
						break;
					case ResultType.GoToHomePage:
						SelectedRadio = 2;
						break;
					default:
						throw new NotSupportedException();
				}
			}
		}

		protected override string SecondRadioText
		{
			get
			{
				return Properties.Resources.LocalWizardSummary_SecondRadioText;
			}
		}

		public LocalWizardSummary()
		{
			InitializeComponent();

			// Only the LocalBackup, BriveDor and DaltaVex configuration types take the rebranded
			// text color; other types leave ForeColor untouched.
			if (LanriVo.AppSettings.ConfigurationType == LanriVo.ConfigurationType.LocalBackup
				|| LanriVo.AppSettings.ConfigurationType == LanriVo.ConfigurationType.BriveDor
				|| LanriVo.AppSettings.ConfigurationType == LanriVo.ConfigurationType.DaltaVex)
			{
				this.ForeColor = LanriVo.RebrandManager.TextColor_LocalBackupWizard_Container;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sizes and positions are read from the type's resource file. Layout is suspended before
		/// the changes and resumed at the end. Each SetChildIndex(…, 0) call moves its control to
		/// the front, so chkRunNow, which is set last, ends up topmost.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LocalWizardSummary));
			this.lblProtectedFilesAandFolders = new System.Windows.Forms.Label();
			this.pctBackground.SuspendLayout();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblDetails
			// 
            this.lblDetails.Location = ((System.Drawing.Point)(resources.GetObject("lblDetails.Location")));
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = ((System.Drawing.Size)(resources.GetObject("lblDetails.Size")));

            this.lvwProtectList.Location = ((System.Drawing.Point)(resources.GetObject("lvwProtectList.Location")));
            this.lvwProtectList.Name = "lvwProtectList";
            this.lvwProtectList.Size = ((System.Drawing.Size)(resources.GetObject("lvwProtectList.Size")));
			// 
			// pctBackground
			// 
			this.pctBackground.Controls.Add(this.lblProtectedFilesAandFolders);
            this.pctBackground.Name = "pctBackground";
            this.pctBackground.Size = ((System.Drawing.Size)(resources.GetObject("pctBackground.Size")));
			this.pctBackground.Controls.SetChildIndex(this.lblProtectedFilesAandFolders, 0);
			this.pctBackground.Controls.SetChildIndex(this.lblDetails, 0);
			this.pctBackground.Controls.SetChildIndex(this.lvwProtectList, 0);
			this.pctBackground.Controls.SetChildIndex(this.pnlControls, 0);
			this.pctBackground.Controls.SetChildIndex(this.chkRunNow, 0);
			// 
			// rdoWizard
			// 
			this.rdoWizard.Name = "rdoWizard";
			// 
			// rdoClassic
			// 
			this.rdoClassic.Name = "rdoClassic";
			// 
			// rdoCloseSos
			// 
			this.rdoCloseSos.Name = "rdoCloseSos";
			// 
			// chkRunNow
			// 
            this.chkRunNow.Location = ((System.Drawing.Point)(resources.GetObject("chkRunNow.Location")));
            this.chkRunNow.Name = "chkRunNow";
			// 
			// pnlControls
			// 
            this.pnlControls.Location = ((System.Drawing.Point)(resources.GetObject("pnlControls.Location")));
            this.pnlControls.Name = "pnlControls";
			// 
			// lblProtectedFilesAandFolders
			// 
			this.lblProtectedFilesAandFolders.AccessibleDescription = resources.GetString("lblProtectedFilesAandFolders.AccessibleDescription");
			this.lblProtectedFilesAandFolders.AccessibleName = resources.GetString("lblProtectedFilesAandFolders.AccessibleName");
			this.lblProtectedFilesAandFolders.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblProtectedFilesAandFolders.Anchor")));
			this.lblProtectedFilesAandFolders.AutoSize = ((bool)(resources.GetObject("lblProtectedFilesAandFolders.AutoSize")));
			this.lblProtectedFilesAandFolders.BackColor = System.Drawing.Color.Transparent;
			this.lblProtectedFilesAandFolders.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblProtectedFilesAandFolders.Dock")));
			this.lblProtectedFilesAandFolders.Enabled = ((bool)(resources.GetObject("lblProtectedFilesAandFolders.Enabled")));
			this.lblProtectedFilesAandFolders.Font = ((System.Drawing.Font)(resources.GetObject("lblProtectedFilesAandFolders.Font")));
			this.lblProtectedFilesAandFolders.ForeColor = System.Drawing.Color.White;
			this.lblProtectedFilesAandFolders.Image = ((System.Drawing.Image)(resources.GetObject("lblProtectedFilesAandFolders.Image")));
			this.lblProtectedFilesAandFolders.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblProtectedFilesAandFolders.ImageAlign")));
			this.lblProtectedFilesAandFolders.ImageIndex = ((int)(resources.GetObject("lblProtectedFilesAandFolders.ImageIndex")));
			this.lblProtectedFilesAandFolders.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblProtectedFilesAandFolders.ImeMode")));
			this.lblProtectedFilesAandFolders.Location = ((System.Drawing.Point)(resources.GetObject("lblProtectedFilesAandFolders.Location")));
			this.lblProtectedFilesAandFolders.Name = "lblProtectedFilesAandFolders";
			this.lblProtectedFilesAandFolders.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblProtectedFilesAandFolders.RightToLeft")));
			this.lblProtectedFilesAandFolders.Size = ((System.Drawing.Size)(resources.GetObject("lblProtectedFilesAandFolders.Size")));
			this.lblProtectedFilesAandFolders.TabIndex = ((int)(resources.GetObject("lblProtectedFilesAandFolders.TabIndex")));
			this.lblProtectedFilesAandFolders.Text = resources.GetString("lblProtectedFilesAandFolders.Text");
			this.lblProtectedFilesAandFolders.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblProtectedFilesAandFolders.TextAlign")));
			this.lblProtectedFilesAandFolders.Visible = ((bool)(resources.GetObject("lblProtectedFilesAandFolders.Visible")));
			// 
			// LocalWizardSummary
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "LocalWizardSummary";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.pctBackground.ResumeLayout(false);
			this.pnlControls.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		public void LoadData(string folderList, string fileList, int isIncremental, string backupName, SOSLibrary.TaskSheduler.TaskTimeBase scheduleTime)
		{
			PrinoVik.ProtectManager pm = new PrinoVik.ProtectManager();
			pm.DataProvider = new PrinoVik.FSProviders.FSDataProvider();

			// Split keeps empty entries, so an empty list still yields one empty name; "C:\A|C:\B"
			// gives two AddProtectDir calls.
			foreach (string dirname in folderList.Split('|'))
				pm.AddProtectDir(dirname);

			foreach (string filename in fileList.Split('|'))
				pm.AddProtectFile(filename);

			// Daily schedules use the An article and any other frequency the A article; with no
			// schedule the article is computed but left unused.
			string article = scheduleTime != null && scheduleTime.TaskFrequency == TaskScheduler.Frequency.Day ? Properties.Resources.LocalWizardSummary_Article_An : Properties.Resources.LocalWizardSummary_Article_A;

			string txt = GetDetailsFormat(isIncremental, scheduleTime, article, backupName);
			
			SetDetailsFormat(txt);
			FillFinishStep(pm.SortedProtectedDirs, pm.SortedProtectedFiles);
		}

		protected virtual string GetDetailsFormat(int isIncremental, SOSLibrary.TaskSheduler.TaskTimeBase scheduleTime, string article, string backupName)
		{
			// Values 0, 1 and 2 each pick a template, using the schedule variant when scheduleTime
			// is set. In that variant {0} becomes the article plus ToShortString() and {1} the
			// backup name; mode 2 with a daily schedule fills SummaryIncremantalWithSchedule.
			switch (isIncremental)
			{
				case 0:
					{
						if (scheduleTime == null)
						{
							// format - {0}Backup Name
							return Properties.Resources.LocalWizardSummary_SummaryNotIncremantal.Replace("{0}", backupName);
						}
						else
						{
							// format - {0}{1}Backup Name
							return Properties.Resources.LocalWizardSummary_SummaryNotIncremantalWithSchedule.Replace("{0}", article + scheduleTime.ToShortString()).Replace("{1}", backupName);
						}
					}
				case 1:
					{
						if (scheduleTime == null)
						{
							// format {0}Backup Name
							return Properties.Resources.LocalWizardSummary_SummaryIncremantalFull.Replace("{0}", backupName); 
						}
						else
						{
							// format {0}{1}Backup Name
							return Properties.Resources.LocalWizardSummary_SummaryIncremantalFullWithSchedule.Replace("{0}", article + scheduleTime.ToShortString()).Replace("{1}", backupName);
							
						}
					}
				case 2:
					{
						if (scheduleTime == null)
						{
							// format {0}Backup Name
							return Properties.Resources.LocalWizardSummary_SummaryIncremantal.Replace("{0}", backupName);
						}
						else
						{
							// format {0}{1}Backup Name
							return Properties.Resources.LocalWizardSummary_SummaryIncremantalWithSchedule.Replace("{0}", article + scheduleTime.ToShortString()).Replace("{1}", backupName);
						}
					}
			}
			// Any other isIncremental value yields empty details text rather than an error.
			return string.Empty;
		}


		#region Overrided properties

		public override System.Drawing.Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				base.ForeColor = value;
			}
		}
		#endregion
	}
}
