/*
 * Base for input controls that wrap one inner IFiltered control and validate it against two
 * conditions. InputCondition is pushed into the inner control to filter typing, while
 * ValidatingCondition is only checked when validating. IsValid requires both to pass on the inner
 * text. ShowError and GetError build messages from ValidatingCondition, or InputCondition when
 * that is unset, replacing {0} with ValidatingName. The inner control's Validating event shows the
 * error beside this control, and its LossChar event beeps when sound is enabled. Subclasses must
 * call SetValidatingControl after creating the inner control.
 */
namespace NordaRix.ValidatorControls
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Text;
    using System.Collections.Specialized;
    using Microsoft.VisualBasic;
    using LanriVo;

	/// <summary>
	/// Summary description for ValidatedControl.
	/// </summary>
	public abstract class ValidatedControl : UserControl, IValidated
	{
        #region Field

        /// <summary>
        /// Shows the error icon beside this control; set to never blink.
        /// </summary>
        private ErrorProvider _fcErrorProvider;
        private IFiltered _iFiltered;

        #endregion

        #region Constructor

        public ValidatedControl()
		{
            _fcErrorProvider = new ErrorProvider();
            _fcErrorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            // Initial container; OnParentChanged replaces it with the parent.
            _fcErrorProvider.ContainerControl = this;
        }
        #endregion

        #region Properties

        public BaseCondition InputCondition
        {
            get { return _inputCondition; }
            set
            {
                _inputCondition = value;
                // Applied at once if an inner control exists; otherwise SetValidatingControl
                // applies it when one is attached.
                if (_iFiltered != null)
                {
                    _iFiltered.Condition = _inputCondition;
                }
            }
        }

        public BaseCondition ValidatingCondition
        {
            get { return _validatingCondition; }
            set { _validatingCondition = value; }
        }

        private string _validatingName;
        [Localizable(true)]
        public string ValidatingName
        {
            get { return _validatingName; }
            set { _validatingName = value; }
        }

        /// <summary>
        /// Unhooks and removes any previous inner control before attaching the new one, so events
        /// are never doubly subscribed.
        /// </summary>
        protected void SetValidatingControl(IFiltered iFiltered)
        {
            if (_iFiltered != null)
            {
                Controls.Remove(_iFiltered.Control);
                _iFiltered.Control.Validating -= _iFiltered_Validating;
                _iFiltered.LossChar -= _iFiltered_LossChar;
            }
            _iFiltered = iFiltered;
            _iFiltered.Condition = _inputCondition;
            if (_iFiltered != null)
            {
                // The inner control becomes a child; its Validating and LossChar events drive
                // ShowError and the beep.
                Controls.Add(_iFiltered.Control);
                _iFiltered.Control.Validating += _iFiltered_Validating;
                _iFiltered.LossChar += _iFiltered_LossChar;
            }
        }

        public void ShowError()
        {
            // An invalid field gets the joined messages on its error icon; a valid one has the
            // icon cleared.
            if (!IsValid)
            {
                StringBuilder sb = new StringBuilder();
                // Message text comes from ValidatingCondition, or from InputCondition in a field
                // that has none; each {0} becomes ValidatingName.
                StringCollection errorCollection = (ValidatingCondition != null ? ValidatingCondition : InputCondition).GetErrors(Text);
                foreach (string error in errorCollection)
                {
                    // Messages are separated by new lines, with none after the last.
                    if (sb.Length > 0)
                    {
                        sb.Append(Environment.NewLine);
                    }
                    sb.Append(error.Replace("{0}", _validatingName));
                }

                _fcErrorProvider.SetError(this, sb.ToString());
                return;
            }
            _fcErrorProvider.SetError(this, string.Empty);
        }

        public void HideError()
        {
            _fcErrorProvider.SetError(this, string.Empty);
        }

        /// <summary>
        /// Shows the error when focus leaves, but leaves e.Cancel untouched, so focus still moves.
        /// </summary>
        private void _iFiltered_Validating(object sender, CancelEventArgs e)
        {
            ShowError();
        }

        private BaseCondition _inputCondition;
        private BaseCondition _validatingCondition;

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // The error provider follows the parent; it becomes null when the parent is not a
            // ContainerControl.
            _fcErrorProvider.ContainerControl = Parent as ContainerControl;
        }
        #endregion

        #region IValidated
        public bool IsValid
        {
            get
            {
                // A disabled or hidden control always counts as valid.
                if (!Enabled || !Visible)
                {
                    return true;
                }

                // Both conditions are checked on the inner control's text, ValidatingCondition
                // first.
                if (_validatingCondition != null && !_validatingCondition.IsValidAll(_iFiltered.Control.Text))
                {
                    return false;
                }

                if (_inputCondition != null && !_inputCondition.IsValidAll(_iFiltered.Control.Text))
                {
                    return false;
                }
                return true;
            }
        }

        public string GetError()
        {
            if (IsValid)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();
            // Unlike ShowError, a new line follows every message, including the last, so
            // concatenated results from several controls stay on separate lines.
            StringCollection errorCollection = (ValidatingCondition != null ? ValidatingCondition : InputCondition).GetErrors(Text);
            foreach (string error in errorCollection)
            {
                sb.Append(error.Replace("{0}", _validatingName));
                sb.Append(Environment.NewLine);
            }
            return sb.ToString();
        }
        #endregion

        private void _iFiltered_LossChar(object sender, EventArgs e)
        {
            // Beeps only when the application sound setting is on.
            if (AppSettings.EnableSound)
            {
                Interaction.Beep();
            }
        }
	}
}
