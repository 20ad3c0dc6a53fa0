/*
 * Brands the online backup wizard. The base constructor runs first, so the factory-made wizard
 * container and the four steps already exist when this constructor runs. This constructor then
 * replaces the container's step stripes with four branded images and sets the wizard name. The
 * factory must return an IxroTixWizardContainer, or the casts here throw InvalidCastException.
 */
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
	/// <summary>
	/// Branded variant of the online backup wizard. It depends on the factory producing a
	/// IxroTixWizardContainer.
	/// </summary>
	public class IxroTixOnlineBackupContainer : OnlineBackupContainer 
	{
		private System.ComponentModel.IContainer components;
		
		#region Contructors

		public IxroTixOnlineBackupContainer() 
		{
			InitializeComponent();

			// The cast reaches the step-stripe control, which only the branded container exposes.
			IxroTixSteps ixroTixSteps = ((IxroTixWizardContainer) ucWizardContainer).UcIxroTixSteps;

			// Clearing first keeps the stripe count at four, one image per wizard step in step
			// order, with no stripes left over from the container's own setup.
			ixroTixSteps.ClearSteps();
			ixroTixSteps.AddStep(ImageResource.IxroTix.BackupStep1Stripe);
			ixroTixSteps.AddStep(ImageResource.IxroTix.BackupStep2Stripe);
			ixroTixSteps.AddStep(ImageResource.IxroTix.BackupStep3Stripe);
			ixroTixSteps.AddStep(ImageResource.IxroTix.BackupStep4Stripe);

			((IxroTixWizardContainer)ucWizardContainer).WizardName = Properties.IxroTixResources.IxroTix_OnlineBackup;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		#endregion

		#region Methods
		#endregion


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IxroTixOnlineBackupContainer));
			this.SuspendLayout();
			// 
			// ucWizardContainer
			// 
			this.ucWizardContainer.DescriptionText = "Common Files and Folders is a quick way to find the items most people like to back" +
				"up such as My Documents, My pictures, My music and so on.";
			this.ucWizardContainer.Name = "ucWizardContainer";
			this.ucWizardContainer.Size = ((System.Drawing.Size)(resources.GetObject("ucWizardContainer.Size")));
			// 
			// IxroTixOnlineBackupContainer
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
			this.Name = "IxroTixOnlineBackupContainer";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

		#region custom methods
		#endregion
	}
}
