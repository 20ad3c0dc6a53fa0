/*
 * Wraps a FilteredComboBox in a ValidatedControl so the base class can filter input, validate it
 * and show errors. The inner box fills the control. Text, Items, SelectedIndex, SelectedItem and
 * ItemHeight go straight to the inner box. SelectionChangeCommitted is re-raised with this wrapper
 * as sender. EnterPress is forwarded with the inner box as sender.
 */
namespace NordaRix.ValidatorControls
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

	/// <summary>
	/// Summary description for ValidatedComboBox.
	/// </summary>
	[ToolboxBitmap(typeof(ValidatedComboBox))]
	public class ValidatedComboBox : ValidatedControl
	{
        #region Controls
        /// <summary>
        /// Inner editor; every forwarded property reads and writes it.
        /// </summary>
        private FilteredComboBox ucFilteredComboBox;
		#endregion

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        #region Constructor
        public ValidatedComboBox()
		{
            // InitializeComponent must run first so the inner box exists before
            // SetValidatingControl wires its Validating and LossChar events and applies
            // InputCondition.
            InitializeComponent();
            SetValidatingControl(ucFilteredComboBox);
            // The inner box's commit is re-raised through the wrapper's own
            // SelectionChangeCommitted.
            ucFilteredComboBox.SelectionChangeCommitted +=new EventHandler(ucFilteredComboBox_SelectionChangeCommitted);
		}
		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components stays null unless designer code assigns it, so only the base disposal
				// runs otherwise.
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
		/// the contents 
		/// </summary>
		private void InitializeComponent()
		{
            ucFilteredComboBox = new FilteredComboBox();
            SuspendLayout();
            ucFilteredComboBox.Condition = null;
            ucFilteredComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            ucFilteredComboBox.Location = new System.Drawing.Point(0, 0);
            ucFilteredComboBox.Name = "ucFilteredComboBox";
            ucFilteredComboBox.Size = new System.Drawing.Size(152, 21);
            ucFilteredComboBox.TabIndex = 0;
            ucFilteredComboBox.EnterPress += new EventHandler(OnEnterPress);
            // 
            // ValidatedComboBox
            // 
            Controls.Add(ucFilteredComboBox);
            Name = "ValidatedComboBox";
            ResumeLayout(false);
        }
        #region Event SelectionChangeCommitted
        /// <summary>
        ///     Occurs when the user commits a selection in the list.
        /// </summary>
        public new event EventHandler SelectionChangeCommitted;
        /// <summary>
        ///     Raises the <see cref="SelectionChangeCommitted"/> event.
        /// </summary>
        protected virtual void OnSelectionChangeCommitted()
        {
            // Raised with this wrapper as sender, not the inner box.
            if (SelectionChangeCommitted != null)
            {
                SelectionChangeCommitted(this, EventArgs.Empty);
            }
        }
        #endregion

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
            // The sender passed in is the inner FilteredComboBox, so handlers receive it rather
            // than this wrapper.
            if( EnterPress != null)
            {
                EnterPress(sender, args);
            }
        }
        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// Writes go through the inner box's filtering setter, so a value read back can be shorter
        /// than the one assigned.
        /// </summary>
        [Browsable(true)]
        [DefaultValue("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return ucFilteredComboBox.Text; }
            set { ucFilteredComboBox.Text = value; }
        }

        /// <summary>
        /// Exposes the inner box's live item collection; designer-added items are serialized as its
        /// contents.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        [Localizable(true)]
        public ComboBox.ObjectCollection Items
        {
            get { return ucFilteredComboBox.Items; }
        }

        /// <summary>
        /// Runtime-only, so it is hidden from the property grid and not serialized.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get { return ucFilteredComboBox.SelectedIndex; }
            set { ucFilteredComboBox.SelectedIndex = value; }
        }

        [Bindable(true)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedItem
        {
            get { return ucFilteredComboBox.SelectedItem; }
            set { ucFilteredComboBox.SelectedItem = value; }
        }

        [Localizable(true)]
        public int ItemHeight
        {
            get { return ucFilteredComboBox.ItemHeight; }
            set { ucFilteredComboBox.ItemHeight = value; }
        }
        #endregion

        /// <summary>
        /// Bridges the inner box's event to the wrapper's event.
        /// </summary>
        private void ucFilteredComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            OnSelectionChangeCommitted();
        }
	}
}
