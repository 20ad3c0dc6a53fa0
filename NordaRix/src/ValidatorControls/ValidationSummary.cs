/*
 * Validates every IValidated control under a container in one pass. Each one's error icon is
 * refreshed, and the texts of invalid ones are joined into a single message box. Focus then moves
 * to the first invalid control. HideErrors walks the same tree and clears every icon. When the
 * component is placed in the designer, the root form or user control becomes the container.
 */
namespace NordaRix.ValidatorControls
{
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Text;

    /// <summary>
    /// Summary description for ValidationSummary.
    /// </summary>
    [ToolboxBitmap(typeof(ValidationSummary))]
    public class ValidationSummary : Component
    {
        #region Properties
        /// <summary>
        /// Must be set, or filled by siting, before IsValid or HideErrors run.
        /// </summary>
        private ContainerControl _containerControl;
        public ContainerControl ContainerControl
        {
            get { return _containerControl; }
            set { _containerControl = value; }
        }

        public override ISite Site
        {
            get
            {
                return base.Site;
            }
            set
            {
                base.Site = value;
                if (value == null)
                {
                    return;
                }
                // At design time the designer host's root component becomes the container when it
                // is a ContainerControl.
                IDesignerHost host = value.GetService(typeof(IDesignerHost)) as IDesignerHost;
                IComponent component = host.RootComponent;
                if (component is ContainerControl)
                {
                    _containerControl = component as ContainerControl;
                }
            }
        }
        #endregion

        #region Constructor

        public ValidationSummary()
        {
        }
        #endregion

        /// <summary>
        /// Walks children in Controls order. An IValidated control is a leaf whose children are not
        /// searched; any other control is searched recursively. Each subtree with errors adds one
        /// entry pointing at its own first invalid control.
        /// </summary>
        private string GetError(Control container, out Control firstInvalidControl)
        {
            ErrorCollection errorCollection = new ErrorCollection();
            foreach (Control ctrl in container.Controls)
            {
                IValidated iValidated = ctrl as IValidated;
                if (iValidated != null)
                {
                    // Called for every validated control, valid or not, so stale error icons are
                    // also cleared.
                    iValidated.ShowError();
                    if (!iValidated.IsValid)
                    {
                        errorCollection.Add(new Error(ctrl, iValidated.GetError()));
                    }
                }
                else
                {
                    Control c = ctrl as Control;
                    if (c != null)
                    {
                        string s = GetError(c, out firstInvalidControl);
                        if (s.Length > 0)
                        {
                            errorCollection.Add(new Error(firstInvalidControl, s));
                        }
                    }
                }
            }

            StringBuilder result = new StringBuilder();
            foreach (Error error in errorCollection)
            {
                // Texts are joined with no separator; ValidatedControl.GetError already ends each
                // message with a new line.
                result.Append(error.Text);
            }

            if (errorCollection.Count == 0)
            {
                firstInvalidControl = null;
            }
            else
            {
                // The first entry is the earliest invalid control in depth-first order; for a
                // panel with invalid fields B then C, placed before an invalid top-level A, focus
                // goes to B.
                firstInvalidControl = errorCollection[0].Control;
            }

            return result.ToString();
        }

        public bool IsValid()
        {
            Control firstInvalidControl;
            string error = GetError(_containerControl, out firstInvalidControl);
            if (error.Length != 0)
            {
                // The message box is owned by the container's form.
                SOSMessageBox.Show(_containerControl.ParentForm, error, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Focus goes to the first invalid control so the user can correct it.
                firstInvalidControl.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same traversal as GetError: IValidated controls are cleared, and any other control is
        /// searched recursively.
        /// </summary>
        private void HideErrors(Control container)
        {
            foreach (Control ctrl in container.Controls)
            {
                IValidated iValidated = ctrl as IValidated;
                if (iValidated != null)
                {
                    iValidated.HideError();
                }
                else
                {
                    Control c = ctrl as Control;
                    if (c != null)
                    {
                        HideErrors(c);
                    }
                }
            }
        }

        public void HideErrors()
        {
            HideErrors(_containerControl);
        }
    }
}
