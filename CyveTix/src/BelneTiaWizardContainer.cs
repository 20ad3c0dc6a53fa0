/*
 * A wizard frame that shows each step's controls in an inner panel, surrounded by a title bar,
 * title and description labels, and Back, Next, Cancel and close buttons. Back and Next pass
 * straight to the base class's navigation calls. Cancel and close both ask for confirmation, then
 * finish with different results. SetStep copies the step's title and description into the labels
 * before handing the step to the base class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NordaRix;
using Microsoft.Win32;
using LanriVo;

namespace CyveTix
{
	public class BelneTiaWizardContainer : BaseWizardContainer
	{
		#region private members

		private PictureButton btnBack;
		private PictureButton btnNext;
		private Label lblDesc;
		private Label lblTitle;
		protected Panel pnlContainer;
		protected Panel pnlMain;
		private Panel pnlTitle;
		private PictureButton btnClose;
		private Label lblTitleText;
		private PictureButton btnCancel;

		#endregion

		#region public members

		public BelneTiaWizardContainer()
			: base()
		{
			// This must run first, because the styling lines below assign to controls it creates.
			InitializeComponent();

			//coloring
			btnClose.ActiveImage = ImageResource.Belnetia.HomePage.Close_Active;
			btnClose.NormalImage = ImageResource.Belnetia.HomePage.Close_Normal;
			pnlMain.BackgroundImage = ImageResource.Belnetia.Background;
			// This replaces the Transparent background that InitializeComponent gives lblDesc.
			lblDesc.BackColor = Color.FromArgb(238, 238, 238);

			// The wizard starts with the Next caption rather than Finish.
			SetFinishText(false);
		}

		public override string TitleFormText
		{
			set { lblTitleText.Text = value; }
		}

		#endregion

		#region private code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(BelneTiaWizardContainer));
			this.btnBack = new NordaRix.PictureButton();
			this.btnNext = new NordaRix.PictureButton();
			this.btnCancel = new NordaRix.PictureButton();
			this.lblDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pnlContainer = new System.Windows.Forms.Panel();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.pnlTitle = new System.Windows.Forms.Panel();
			this.lblTitleText = new System.Windows.Forms.Label();
			this.btnClose = new NordaRix.PictureButton();
			this.pnlMain.SuspendLayout();
			this.pnlTitle.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnBack
			// 
			resources.ApplyResources(this.btnBack, "btnBack");
			this.btnBack.Name = "btnBack";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnNext
			// 
			resources.ApplyResources(this.btnNext, "btnNext");
			this.btnNext.Name = "btnNext";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblDesc
			// 
			resources.ApplyResources(this.lblDesc, "lblDesc");
			this.lblDesc.BackColor = System.Drawing.Color.Transparent;
			this.lblDesc.ForeColor = System.Drawing.Color.Black;
			this.lblDesc.Name = "lblDesc";
			// 
			// lblTitle
			// 
			resources.ApplyResources(this.lblTitle, "lblTitle");
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.ForeColor = System.Drawing.Color.Black;
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoveWindow_MouseDown);
			// 
			// pnlContainer
			// 
			resources.ApplyResources(this.pnlContainer, "pnlContainer");
			this.pnlContainer.BackColor = System.Drawing.Color.Transparent;
			this.pnlContainer.Name = "pnlContainer";
			// 
			// pnlMain
			// 
			resources.ApplyResources(this.pnlMain, "pnlMain");
			this.pnlMain.Controls.Add(this.pnlTitle);
			this.pnlMain.Controls.Add(this.lblTitle);
			this.pnlMain.Controls.Add(this.btnNext);
			this.pnlMain.Controls.Add(this.btnCancel);
			this.pnlMain.Controls.Add(this.lblDesc);
			this.pnlMain.Controls.Add(this.pnlContainer);
			this.pnlMain.Controls.Add(this.btnBack);
			this.pnlMain.Name = "pnlMain";
			// 
			// pnlTitle
			// 
			resources.ApplyResources(this.pnlTitle, "pnlTitle");
			this.pnlTitle.BackColor = System.Drawing.Color.Transparent;
			this.pnlTitle.Controls.Add(this.lblTitleText);
			this.pnlTitle.Controls.Add(this.btnClose);
			this.pnlTitle.Name = "pnlTitle";
			this.pnlTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoveWindow_MouseDown);
			// 
			// lblTitleText
			// 
			resources.ApplyResources(this.lblTitleText, "lblTitleText");
			this.lblTitleText.Name = "lblTitleText";
			this.lblTitleText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoveWindow_MouseDown);
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Name = "btnClose";
			this.btnClose.TabStop = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// BelneTiaWizardContainer
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.pnlMain);
			this.Name = "BelneTiaWizardContainer";
			this.pnlMain.ResumeLayout(false);
			this.pnlTitle.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Any answer other than Yes, including dismissing the box, leaves the wizard open.
			if (SOSMessageBox.Show(this, CyveTix.Properties.Resources.MB_OnlineRecovery_YouLikeToExit, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;

			OnFinish(FinishResult.Skip);
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			OnClickBack();
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			OnClickNext();
		}

		public override void SetStep(BaseWizardStep wizardStep)
		{
			// The step must implement ISOSWizardStep; otherwise the cast throws before either
			// label changes.
			ISOSWizardStep step = (ISOSWizardStep)(object)wizardStep;

			this.lblTitle.Text = step.Title;
			this.lblDesc.Text = step.Desc;

			base.SetStep(wizardStep);
		}

		public override System.Windows.Forms.Panel ContainerPanel
		{
			get { return this.pnlContainer; }
		}

		public override void EnableFinish(bool enable)
		{
			// Finish is enabled through the Next button, which shows the Finish caption once
			// SetFinishText(true) is called.
			this.btnNext.Enabled = enable;
		}

		public override void SetFinishText(bool isFinish)
		{
			if (isFinish)
				this.btnNext.Text = CyveTix.Properties.Resources.Buttons_Finish;
			else
				this.btnNext.Text = CyveTix.Properties.Resources.Buttons_Next;
		}

		/// <summary>
		/// mouse down 
		/// </summary>
		private void MoveWindow_MouseDown(object sender, MouseEventArgs e)
		{
			// The title panel, title label and title text all share this handler, and it always
			// moves the whole form, whatever the sender.
			LanriVo.MoveWindow.HandlerMouseDown((ContainerControl)this);
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			if (SOSMessageBox.Show(this, CyveTix.Properties.Resources.MB_OnlineRecovery_YouLikeToExit, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;

			// Cancel finishes with Skip, but close finishes with CloseApplication.
			OnFinish(FinishResult.CloseApplication);
		}

		#endregion

		public override System.Windows.Forms.Button CancelButton
		{
			get { return this.btnCancel; }
		}

		public override System.Windows.Forms.Button BackButton
		{
			get { return this.btnBack; }
		}

		public override System.Windows.Forms.Button NextButton
		{
			get { return this.btnNext; }
		}

		public override string TitleText
		{
			set { this.lblTitle.Text = value; }
		}

		public override string DescriptionText
		{
			get { return this.lblDesc.Text; }
			set { this.lblDesc.Text = value; }
		}


	}
}
