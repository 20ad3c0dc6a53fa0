/*
 * Wraps a FilteredTextBox in a ValidatedControl so typed and pasted input is filtered by
 * InputCondition and checked on validation. PasswordChar and Text go straight to the inner box.
 * EnterPress is forwarded with the inner box as sender.
 */
namespace NordaRix.ValidatorControls
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;

	/// <summary>
	/// Summary description for ValidatedTextBox.
	/// </summary>
	[ToolboxBitmap(typeof(ValidatedTextBox))]
	public class ValidatedTextBox : ValidatedControl
	{
        #region Controls
        /// <summary>
        /// Inner editor that receives every forwarded property.
        /// </summary>
        private FilteredTextBox ucFilteredTextBox;
		#endregion
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        #region Constructor
        public ValidatedTextBox()
		{
			// Order matters: the inner box must exist before SetValidatingControl wires its events
			// and applies InputCondition.
			InitializeComponent();
			SetValidatingControl(ucFilteredTextBox);
		}
		#endregion

        #region Properties
        /// <summary>
        /// Masks the inner box's display; validation still sees the real text.
        /// </summary>
        public char PasswordChar
        {
            get { return ucFilteredTextBox.PasswordChar; }
            set { ucFilteredTextBox.PasswordChar = value; }
        }
        #endregion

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
        private void InitializeComponent() {
            this.ucFilteredTextBox = new FilteredTextBox();
            this.SuspendLayout();
            // 
            // ucFilteredTextBox
            // 
            this.ucFilteredTextBox.Condition = null;
            this.ucFilteredTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucFilteredTextBox.Location = new System.Drawing.Point(0, 0);
            this.ucFilteredTextBox.Name = "ucFilteredTextBox";
            this.ucFilteredTextBox.Size = new System.Drawing.Size(232, 20);
            this.ucFilteredTextBox.TabIndex = 0;
            this.ucFilteredTextBox.EnterPress += new System.EventHandler(this.OnEnterPress);
            // 
            // ValidatedTextBox
            // 
            this.Controls.Add(this.ucFilteredTextBox);
            this.Name = "ValidatedTextBox";
            this.Size = new System.Drawing.Size(232, 20);
            this.ResumeLayout(false);


        }
        #region Event EnterPress
        /// <summary>
        ///     Occurs when the Enter key is pressed.
        /// </summary>
        public event EventHandler EnterPress;
        /// <summary>
        ///     Raises the <see cref="EnterPress"/> event.
        /// </summary>
        protected void OnEnterPress(object sender, EventArgs args)
        {
            // Handlers receive the inner FilteredTextBox as sender, not this wrapper.
            if (EnterPress != null)
            {
                EnterPress(sender, args);
            }
        }
        #endregion
        #endregion

        #region Properties

        /// <summary>
        /// Assigned text passes through the inner filtering setter, so it may be read back
        /// shortened.
        /// </summary>
        [Browsable(true)]
        [DefaultValue("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return ucFilteredTextBox.Text; }
            set { ucFilteredTextBox.Text = value; }
        }
        #endregion
	}
}
