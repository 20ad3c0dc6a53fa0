using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyveTix
{
	/// <summary>
	/// Summary description for BaseWizardStep.
	/// </summary>
	public class BaseWizardStep : UserControl // step
	{

		#region DrawMethods

		#region Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public BaseWizardStep()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BaseWizardStep));
			//
			// BaseWizardStep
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
			this.Name = "BaseWizardStep";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
		}
		#endregion
		#endregion
		#endregion

		/// <summary>
		/// Lets a step ask its container to change a named button's enabled and visible state.
		/// </summary>
		public event ChangeButtonEventHandler EnableNextButton;

		protected virtual void OnEnableNextButton(string name, bool enabled, bool visible)
		{
			if (EnableNextButton != null)
			{
				EnableNextButton(this, new ChangeButtonEventArgs(name, enabled, visible));
			}
		}

		/// <summary>
		/// Validate control values, for next step
		/// </summary>
		public virtual bool AllowNext()
		{
			// Default allows moving on. Steps 2 and 3 override this, and returning false keeps the
			// wizard on the current step.
			return true;
		}


		/// <summary>
		/// Loads control values
		/// </summary>
		public virtual bool LoadValues()
		{
			// Default reports success. Overrides return false when the values could not be loaded.
			return true;
		}
	}//class
}
