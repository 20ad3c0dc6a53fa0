/*
 * Third backup wizard page, holding a speed control and an optional email-report section tied to
 * an Account. The Account setter must run before anything reads Account, because the getter throws
 * when none is set; the setter also passes the login to the speed control. LoadFromAccount sets
 * the email checkbox, and the checkbox's handler enables and fills or clears the address box.
 * AllowNext gates the next step on the validation summary, and ApplyChanges writes the choice back
 * and saves the account.
 */
using System;
using System.Windows.Forms;
using SOSLibrary;
using LanriVo;
using CyveTix.Properties;

namespace CyveTix.Backup
{
	public class OnlineBackupStep3 : BaseWizardStep, ISOSWizardStep
	{
		private System.ComponentModel.Container components = null;
		protected RadioSpeedControl ucRadioSpeedControl;
		private NordaRix.ValidatorControls.ValidationSummary ucValidationSummary;
		protected System.Windows.Forms.GroupBox grpEmail;
		protected NordaRix.PictureCheckBox chkAutomatic;
		protected NordaRix.ValidatorControls.ValidatedTextBox txtEmail;
		protected System.Windows.Forms.Label lblEmail;
		/// <summary>
		/// Together with the next field, attached to txtEmail as its input and validating
		/// conditions in InitializeComponent.
		/// </summary>
		private NordaRix.ValidatorControls.ConcreteConditions.MultipleEmailInputCondition condMultipleEmailInput;
		private NordaRix.ValidatorControls.ConcreteConditions.MultipleEmailValidateCondition condMultipleEmailValidate;

		private Account _account = null;

		public OnlineBackupStep3()
		{
			InitializeComponent();

			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			// Alpha 0 is fully transparent. This is accepted only because
			// SupportsTransparentBackColor was set just above; without that style, WinForms
			// rejects a transparent BackColor with an exception.
			this.BackColor = System.Drawing.Color.FromArgb(0,0,0,0);
			

			// Swaps the literal placeholder VALSAFEN in the resource label text for the configured
			// application name.
			lblEmail.Text = lblEmail.Text.Replace("VALSAFEN", AppSettings.ApplicationName);
			ucRadioSpeedControl.MakeTransparent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineBackupStep3));
			this.grpEmail = new System.Windows.Forms.GroupBox();
			this.chkAutomatic = new NordaRix.PictureCheckBox();
			this.txtEmail = new NordaRix.ValidatorControls.ValidatedTextBox();
			this.lblEmail = new System.Windows.Forms.Label();
			this.ucRadioSpeedControl = new RadioSpeedControl();
			this.ucValidationSummary = new NordaRix.ValidatorControls.ValidationSummary();
			this.condMultipleEmailInput = new NordaRix.ValidatorControls.ConcreteConditions.MultipleEmailInputCondition();
			this.condMultipleEmailValidate = new NordaRix.ValidatorControls.ConcreteConditions.MultipleEmailValidateCondition();
			this.SuspendLayout();
			
			resources.ApplyResources(this.grpEmail, "grpEmail");
			this.grpEmail.BackColor = System.Drawing.Color.Transparent;
			this.grpEmail.ForeColor = System.Drawing.Color.White;
			this.grpEmail.Name = "grpEmail";
			this.grpEmail.TabStop = false;
			resources.ApplyResources(this.chkAutomatic, "chkAutomatic");
			this.chkAutomatic.ForeColor = System.Drawing.Color.White;
			this.chkAutomatic.Name = "chkAutomatic";	
			chkAutomatic.ToolTip = null;
			this.chkAutomatic.CheckedChanged += new System.EventHandler(this.chbAutomatic_CheckedChanged);
			this.chkAutomatic.Size = ((System.Drawing.Size)(resources.GetObject("chkAutomatic.Size")));
			resources.ApplyResources(this.txtEmail, "txtEmail");
			this.txtEmail.InputCondition = this.condMultipleEmailInput;
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.PasswordChar = '\0';
			this.txtEmail.ValidatingCondition = this.condMultipleEmailValidate;
			resources.ApplyResources(this.lblEmail, "lblEmail");
			this.lblEmail.ForeColor = System.Drawing.Color.White;
			this.lblEmail.Name = "lblEmail";
			resources.ApplyResources(this.ucRadioSpeedControl, "ucRadioSpeedControl");
			this.ucRadioSpeedControl.ForeColor = System.Drawing.Color.White;
			this.ucRadioSpeedControl.Name = "ucRadioSpeedControl";				
			this.ucValidationSummary.ContainerControl = this;
			this.Controls.Add(this.chkAutomatic);
			this.Controls.Add(this.lblEmail);
			this.Controls.Add(this.txtEmail);
			this.Controls.Add(this.ucRadioSpeedControl);
			this.Controls.Add(this.grpEmail);
			this.Name = "OnlineBackupStep3";
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);
		}
		#endregion

		public Account Account
		{
			get 
			{
				// Reading before the setter has run throws. LoadFromAccount, ApplyChanges and the
				// checkbox handler therefore need an account assigned first.
				if (_account == null)
					throw new Exception("Account at Step2 cannot be null");

				return _account;
			}
			set 
			{
				_account = value;

				this.ucRadioSpeedControl.Login = _account.Login;
			}
		}

		public RadioSpeedControl UcRadioSpeedControl
		{
			get {return ucRadioSpeedControl;}
		}

		#region Event handlers

		private void chbAutomatic_CheckedChanged(object sender, EventArgs e)
		{
			this.txtEmail.Enabled = chkAutomatic.Checked;
			this.lblEmail.Enabled = chkAutomatic.Checked;

			// Checking fills the box with the account's stored address, and unchecking clears it.
			if (this.chkAutomatic.Checked)
			{
				this.txtEmail.Focus();
				this.txtEmail.Text = Account.EmailAddress;
			}
			else
				this.txtEmail.Text = string.Empty;

		}

		#endregion

		#region Base class and interface implementation

		public override bool AllowNext()
		{
			return ucValidationSummary.IsValid();
		}

		public void ApplyChanges()
		{
			// EmailAddress is written only while checked, so unchecking leaves the previously
			// stored address on the account.
			Account.EmailReport = chkAutomatic.Checked;
			if (chkAutomatic.Checked)
				Account.EmailAddress = txtEmail.Text;			

			Account.Save();
		}

		public void LoadFromAccount()
		{
			// Goes through the Checked setter so the CheckedChanged handler can enable the address
			// box and load the stored address.
			chkAutomatic.Checked = Account.EmailReport;
		}


		/// <summary>
		/// Return short description of Step3
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder s = new System.Text.StringBuilder();
			
			// Example: checked with text T in the box gives a newline, the email-report resource
			// text, then T followed by a period; unchecked gives an empty string.
			if (this.chkAutomatic.Checked)
			{
				s.Append(Environment.NewLine);
				s.Append(Resources.Step3_EmailReport);
				s.Append(txtEmail.Text + ".");
			}
			return s.ToString();
		}

		#endregion

		#region Color Methods overrides

		public override System.Drawing.Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				// Also pushes the colour to the label, speed control, checkbox and group box,
				// replacing the white each was given in InitializeComponent.
				base.ForeColor = value;

				lblEmail.ForeColor = value;
				ucRadioSpeedControl.ForeColor = value;
				chkAutomatic.ForeColor = value;
				grpEmail.ForeColor = value;
			}
		}

		#endregion		
		#region ISOSWizardStep Members

		public virtual  string Title
		{
			get
			{
				return CyveTix.Properties.VALSAFENResources.OnlineBackupStep3_Title;
			}
		}

		public virtual  string Desc
		{
			get
			{
				return string.Format(VALSAFENResources.OnlineBackupStep3_Desc, AppSettings.ApplicationName);
			}
		}
		#endregion
	}
}
