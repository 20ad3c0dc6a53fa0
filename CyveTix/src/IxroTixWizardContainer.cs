/*
 * Wizard frame control for the IxroTix online wizards. The constructor builds the designer
 * controls, registers three step images with the step indicator, applies the brand images and the
 * header color, and puts the main button into Next mode. Every SetStep call casts the incoming
 * step to IIxroTixWizardStep and copies the wizard name, the step index and the footer RTF into
 * the frame before passing the step to the base class. The title bar, Back, Next and Exit buttons
 * forward to the base OnFinish, OnClickBack and OnClickNext members, and the override properties
 * expose these controls to the base wizard logic.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using NordaRix;
using LanriVo;

using CyveTix.Properties;

namespace CyveTix
{
  /// <summary>
  /// Frame shared by the wizard steps; every step shown here must implement IIxroTixWizardStep.
  /// </summary>
  public class IxroTixWizardContainer : BaseWizardContainer
  {
    #region UI
    private IxroTixSteps ucIxroTixSteps;
    private Panel pnlContainer;
    private Panel pnlTitle;
    private Label lblTitle;
    private InfoBox rtfFooter;
    private PictureButton btnClose;
    private PictureButton btnMinimize;
    private PictureButton btnExit;
    private PictureButton btnNext;
    private PictureButton btnBack;
    private PictureBox pcbLogo;
    private System.ComponentModel.IContainer components;
    #endregion

    #region Properties and Variables

    private Color _titleTextColor;
    private Color _leftPanelTextColor;

    /// <summary>
    /// Default title text. Setting WizardName does not change the label right away; the value is
    /// copied into lblTitle on the next SetStep.
    /// </summary>
    private string _wizardName = IxroTixResources.IxroTix_OnlineRecovery;
    public string WizardName
    {
      set { _wizardName = value; }
    }

    #endregion

    public IxroTixWizardContainer()
		{
			InitializeComponent();
			// The stripes are registered in this order, and each step's StepIndex picks one of
			// them through CurrentStep, which the designer starts at -1.
			ucIxroTixSteps.AddStep(ImageResource.IxroTix.RecoveryStep1Stripe);
			ucIxroTixSteps.AddStep(ImageResource.IxroTix.RecoveryStep2Stripe);
			ucIxroTixSteps.AddStep(ImageResource.IxroTix.RecoveryStep3Stripe);
			BackgroundImage = ImageResource.IxroTix.Background;

			// The close and minimize buttons use one image for both the active and normal states
			// and get no disabled image.
			btnClose.ActiveImage = ImageResource.IxroTix.ButtonClose;
			btnClose.NormalImage = ImageResource.IxroTix.ButtonClose;

			btnMinimize.ActiveImage = ImageResource.IxroTix.ButtonMinimize;
			btnMinimize.NormalImage = ImageResource.IxroTix.ButtonMinimize;

			btnExit.ActiveImage = ImageResource.IxroTix.ButtonExitActive;
			btnExit.DisabledImage = ImageResource.IxroTix.ButtonExitDisabled;
			btnExit.NormalImage = ImageResource.IxroTix.ButtonExitNormal;

			btnBack.ActiveImage = ImageResource.IxroTix.ButtonBackActive;
			btnBack.DisabledImage = ImageResource.IxroTix.ButtonBackDisabled;
			btnBack.NormalImage = ImageResource.IxroTix.ButtonBackNormal;

			pcbLogo.Image = ImageResource.IxroTix.Logo;

      // Both colors come from RebrandManager, but SetTextColors applies only the title color; the
      // left panel color is only stored and returned.
      _titleTextColor = RebrandManager.TextColor_OnlineBackupWizard_Header;
      _leftPanelTextColor = RebrandManager.TextColor_OnlineBackupWizard_LeftPanel;
      SetTextColors();

      // The frame starts with the Next caption and images, so the shared btnNext shows Next until
      // a caller switches it to Finish.
      SetFinishText(false);
		}

    private void SetTextColors()
    {
      lblTitle.ForeColor = _titleTextColor;
    }

		#region class implementation

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		// Required method for Designer support - do not modify
		// the contents of this method with the code editor.
		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IxroTixWizardContainer));
			this.ucIxroTixSteps = new NordaRix.IxroTixSteps();
			this.pnlContainer = new System.Windows.Forms.Panel();
			this.pnlTitle = new System.Windows.Forms.Panel();
			this.btnMinimize = new NordaRix.PictureButton();
			this.btnClose = new NordaRix.PictureButton();
			this.lblTitle = new System.Windows.Forms.Label();
			this.rtfFooter = new NordaRix.InfoBox();
			this.btnExit = new NordaRix.PictureButton();
			this.btnNext = new NordaRix.PictureButton();
			this.btnBack = new NordaRix.PictureButton();
			this.pcbLogo = new System.Windows.Forms.PictureBox();
			this.pnlTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pcbLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// ucIxroTixSteps
			// 
			this.ucIxroTixSteps.CurrentStep = -1;
			resources.ApplyResources(this.ucIxroTixSteps, "ucIxroTixSteps");
			this.ucIxroTixSteps.Name = "ucIxroTixSteps";
			// 
			// pnlContainer
			// 
			this.pnlContainer.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.pnlContainer, "pnlContainer");
			this.pnlContainer.Name = "pnlContainer";
			// 
			// pnlTitle
			// 
			this.pnlTitle.BackColor = System.Drawing.Color.Transparent;
			this.pnlTitle.Controls.Add(this.btnMinimize);
			this.pnlTitle.Controls.Add(this.btnClose);
			resources.ApplyResources(this.pnlTitle, "pnlTitle");
			this.pnlTitle.Name = "pnlTitle";
			this.pnlTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseDown);
			// 
			// btnMinimize
			// 
			this.btnMinimize.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.btnMinimize, "btnMinimize");
			this.btnMinimize.Name = "btnMinimize";
			this.btnMinimize.Click += new System.EventHandler(this.btnMinimize_Click);
			// 
			// btnClose
			// 
			this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Name = "btnClose";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblTitle, "lblTitle");
			this.lblTitle.Name = "lblTitle";
			// 
			// rtfFooter
			// 
			this.rtfFooter.AllowBold = true;
			this.rtfFooter.BackColor = System.Drawing.Color.Transparent;
			this.rtfFooter.BorderColor = System.Drawing.Color.Black;
			this.rtfFooter.InfoImage = null;
			resources.ApplyResources(this.rtfFooter, "rtfFooter");
			this.rtfFooter.Name = "rtfFooter";
			this.rtfFooter.Rtf = IxroTixResources.IxroTix_BackupStep3_Footer;
			// 
			// btnExit
			// 
			resources.ApplyResources(this.btnExit, "btnExit");
			this.btnExit.Name = "btnExit";
			this.btnExit.Click += new System.EventHandler(this.btnSkip_Click);
			// 
			// btnNext
			// 
			resources.ApplyResources(this.btnNext, "btnNext");
			this.btnNext.Name = "btnNext";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnBack
			// 
			this.btnBack.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.btnBack, "btnBack");
			this.btnBack.Name = "btnBack";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// pcbLogo
			// 
			resources.ApplyResources(this.pcbLogo, "pcbLogo");
			this.pcbLogo.Name = "pcbLogo";
			this.pcbLogo.TabStop = false;
			// 
			// IxroTixWizardContainer
			// 
			this.Controls.Add(this.pcbLogo);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.rtfFooter);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.pnlTitle);
			this.Controls.Add(this.pnlContainer);
			this.Controls.Add(this.ucIxroTixSteps);
			this.Name = "IxroTixWizardContainer";
			resources.ApplyResources(this, "$this");
			this.pnlTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pcbLogo)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The cast throws for a step without IIxroTixWizardStep. The title, the indicator and the
		/// footer are updated before base.SetStep, and the title overwrites any text set earlier
		/// through TitleText.
		/// </summary>
		public override void SetStep(BaseWizardStep wizardStep)
		{
			// Throws InvalidCastException for a step that does not implement IIxroTixWizardStep.
			IIxroTixWizardStep ixroTixStep = (IIxroTixWizardStep)wizardStep;

			lblTitle.Text = _wizardName;
			ucIxroTixSteps.CurrentStep = ixroTixStep.StepIndex;
			// Replaces the footer RTF that the designer loaded at startup; DescriptionText reads
			// and writes the same box as plain text.
			rtfFooter.Rtf = ixroTixStep.Footer;

			base.SetStep(wizardStep);
		}

		/// <summary>
		/// Returns the panel (Panel) to which step controls can be added
		/// </summary>
		public override Panel ContainerPanel
		{
			get { return pnlContainer; }
		}

		/// <summary>
		/// btnNext serves both as the Next and the Finish button, so disabling it blocks moving
		/// forward in either mode.
		/// </summary>
		public override void EnableFinish(bool enable)
		{
			btnNext.Enabled = enable;
		}

		/// <summary>
		/// Swaps the caption and all three image states together, so the button never mixes Next
		/// and Finish images.
		/// </summary>
		public override void SetFinishText(bool isFinish)
		{
      if (isFinish)
      {
        btnNext.Text = CyveTix.Properties.Resources.Buttons_Finish;
        btnNext.ActiveImage = ImageResource.IxroTix.ButtonFinish_Active;
        btnNext.DisabledImage = ImageResource.IxroTix.ButtonFinish_Disabled;
        btnNext.NormalImage = ImageResource.IxroTix.ButtonFinish_Normal;
      }
      else
      {
        btnNext.Text = CyveTix.Properties.Resources.Buttons_Next;
        btnNext.ActiveImage = ImageResource.IxroTix.ButtonNext_Active;
        btnNext.DisabledImage = ImageResource.IxroTix.ButtonNext_Disabled;
        btnNext.NormalImage = ImageResource.IxroTix.ButtonNext_Normal;
      }
		}

    #region Events

		private void pnlTitle_MouseDown(object sender, MouseEventArgs e)
		{
			// Pressing on the title panel lets the user drag the borderless window through the
			// MoveWindow helper.
			MoveWindow.HandlerMouseDown(this);
		}

    private void btnClose_Click(object sender, EventArgs e)
    {
      // Ends the wizard with CloseApplication straight away, with no confirmation, unlike the Exit
      // button.
      OnFinish(FinishResult.CloseApplication);
    }

    private void btnMinimize_Click(object sender, EventArgs e)
    {
      // Minimizes the form that hosts this control, not the control itself.
      ParentForm.WindowState = FormWindowState.Minimized;
    }

		/// <summary>
		/// Wired to btnExit. Only a Yes answer ends the wizard with Skip; No leaves the current
		/// step as it is.
		/// </summary>
		private void btnSkip_Click(object sender, EventArgs e)
		{
			if(SOSMessageBox.Show(this, Resources.MB_OnlineRecovery_YouLikeToExit, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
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

    #endregion

    #region IWizardContainer Members

    public IxroTixSteps UcIxroTixSteps
    {
      get { return ucIxroTixSteps; }
    }

    /// <summary>
    /// The base wizard treats btnExit as its cancel button, and that button's click runs the
    /// confirmation in btnSkip_Click.
    /// </summary>
    public override Button CancelButton
    {
      get { return btnExit; }
    }

    public override Button BackButton
    {
      get { return btnBack; }
    }

    public override Button NextButton
    {
      get { return btnNext; }
    }

    public override string TitleText
    {
      // Write-only, and the next SetStep replaces this text with _wizardName.
      set { lblTitle.Text = value; }
    }

    public override string DescriptionText
    {
      get { return rtfFooter.Text; }
      set { rtfFooter.Text = value; }
    }

    public override Color TitleTextColor
    {
      get { return _titleTextColor; }
      // Stores the color and reapplies it to lblTitle right away.
      set
      {
        _titleTextColor = value;
        SetTextColors();
      }
    }

    public override Color LeftPanelTextColor
    {
      get { return _leftPanelTextColor; }
      // Stores the value, but SetTextColors leaves the on-screen colors unchanged except for the
      // title.
      set
      {
        _leftPanelTextColor = value;
        SetTextColors();
      }
    }

    #endregion
  }
}
