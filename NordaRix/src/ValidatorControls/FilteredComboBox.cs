namespace NordaRix.ValidatorControls
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel.Design.Serialization;

    /// <summary>
    /// Summary description for FilteredCombobox.
    /// </summary>
    class FilteredComboBox : SilentComboBox, IFiltered
    {
        private const int WM_COMMAND = 0x111;
        private const int EN_UPDATE = 0x400;

        private BaseCondition _condition;
        private string _prevText = string.Empty;

        public FilteredComboBox()
        {
        }

        public new BaseCondition Condition
        {
            get { return _condition; }
            set
            {
                _condition = value;
                // Reassigning Text runs the current value through the new condition at once.
                Text = Text;
            }
        }

        public Control Control
        {
            get { return this; }
        }

        #region Event LossChar
        /// <summary>
        ///     Occurs when fall symbols.
        /// </summary>
        public event EventHandler LossChar;
        /// <summary>
        ///     Raises the <see cref="LossChar"/> event.
        /// </summary>
        protected void OnLossChar()
        {
            if (LossChar != null)
            {
                LossChar(this, EventArgs.Empty);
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
            if (EnterPress != null)
            {
                EnterPress(sender, args);
            }
        }
        #endregion

        #region Handled

        /// <summary>
        /// Filtering runs only for WM_COMMAND messages with EN_UPDATE in the high word of WParam.
        /// Every other message, and every message while no condition is set, goes straight to the
        /// base control.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (_condition == null ||
                m.Msg != WM_COMMAND ||
                ((int)m.WParam >> 0x10) != EN_UPDATE)
            {
                base.WndProc(ref m);
                return;
            }
            
            int selectionStart, selectionLength;
            string insertText;
            bool isInserted;
            
            string oldText = Text;
            // Works out what was just inserted by comparing the last accepted text with the
            // current text. That insert is then replayed through the condition.
            FilterCharProvider.FindInsert(_prevText, oldText, out selectionStart, out selectionLength, out insertText);
            string newText = FilterCharProvider.InsertText(_prevText, insertText, selectionStart, selectionLength, _condition, out isInserted);

            if (newText != oldText)
            {
                Text = newText;
                // Keeps the caret after the insert by moving it by the number of characters kept
                // in place of the replaced range.
                // Example: previous "ab", insert at 1, result "axb" gives a caret at 1 + 3 - 2 + 0 =
                // 2.
                SelectionStart = selectionStart + newText.Length - _prevText.Length + selectionLength;
                OnLossChar();
            }
            // Stored even when nothing was dropped, so the next update is compared with the text
            // the box really shows.
            _prevText = newText;

            base.WndProc(ref m);
        }

        /// <summary>
        /// Generates the KeyPress event.
        /// </summary>
        /// <param name="e">KeyPressEventArgs that contains the event data. </param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // A key the condition rejects is marked handled, and a handled key counts as a dropped
            // character.
            FilterCharProvider.HandledKeyPress(Text, SelectionStart, SelectionLength, e, _condition);
            if (e.Handled)
            {
                OnLossChar();
            }

            base.OnKeyPress(e);

            // Enter is reported after the base handler, even when the filter marked the key
            // handled.
            if (e.KeyChar == '\r')
            {
                OnEnterPress(this, EventArgs.Empty);
            }
        }
        #endregion

        #region HideCharaters

        public override string Text
        {
            get { return base.Text; }
            set
            {
                // Null, no condition or an already valid value is taken as is. Otherwise
                // characters are kept left to right only while the growing prefix stays valid, so
                // a bad character is skipped but later ones can still be kept. Example: with a
                // maximum length of 3, "abcde" becomes "abc".
                if (_condition == null || value == null || _condition.IsValidString(value))
                {
                    base.Text = value;
                    return;
                }
                string s = string.Empty;
                foreach (char c in value)
                {
                    if (_condition.IsValidString(s + c))
                    {
                        s = s + c;
                    }
                }
                base.Text = s;
            }
        }

        #endregion
    }
}
