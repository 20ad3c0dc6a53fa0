/*
 * Filters a text box's contents through an assigned condition on every input path. Typed
 * characters go through FilterCharProvider.HandledKeyPress. Pasted text is caught at the paste
 * message, read from the clipboard on a helper thread, and merged by
 * FilterCharProvider.InsertText. Text assigned in code is cut down to the characters the condition
 * accepts. LossChar is raised when a key press is marked handled or a paste reports isInserted,
 * and EnterPress follows a carriage return. With no condition set, all three paths behave like a
 * plain text box.
 */
namespace NordaRix.ValidatorControls
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel.Design.Serialization;

    /// <summary>
    /// Summary description for FilteredTextBox.
    /// </summary>
    class FilteredTextBox : SilentTextBox, IFiltered
    {
        /// <summary>
        /// Windows paste message; no other message is intercepted by WndProc.
        /// </summary>
        private const int WM_PASTE = 770;

        /// <summary>
        /// Clipboard text written by GetData on the helper thread and read back after Join.
        /// </summary>
        private string _data = string.Empty;

        private BaseCondition _condition;

        public FilteredTextBox()
        {
        }

        public new BaseCondition Condition
        {
            get { return _condition; }
            set
            {
                _condition = value;
                // Assigning Text to itself sends the current contents through the filtering
                // setter, so they are trimmed at once under the new condition.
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

        protected override void WndProc(ref Message m)
        {
            if (_condition == null ||
                m.Msg != WM_PASTE)
            {
                base.WndProc(ref m);
                return;
            }

            // Clipboard calls need a single-threaded apartment, so the read runs on a new STA
            // thread, and Join blocks the UI thread until _data is set.
            System.Threading.Thread thrd = new System.Threading.Thread(new System.Threading.ThreadStart(GetData));
            thrd.SetApartmentState(System.Threading.ApartmentState.STA);
            thrd.Start();
            thrd.Join();
            // For an empty or unreadable clipboard the message is consumed without calling
            // base.WndProc, so nothing is pasted.
            if (string.IsNullOrEmpty(_data))
            {
                return;
            }

            bool isInserted;
            // The clipboard text replaces the current selection only as far as the condition
            // allows; base.WndProc is not called, so the native paste never runs.
            Text = FilterCharProvider.InsertText(Text, _data, SelectionStart, SelectionLength, _condition, out isInserted);
            if (isInserted)
            {
                OnLossChar();
            }
        }

        private void GetData()
        {
            try
            {
                // An ExternalException, raised when the clipboard cannot be read, is turned into
                // empty text so the paste becomes a no-op.
                _data = Clipboard.GetText();
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                _data = string.Empty;
            }
        }

        /// <summary>
        /// Generates the KeyPress event.
        /// </summary>
        /// <param name="e">KeyPressEventArgs that contains the event data. </param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // HandledKeyPress may set e.Handled to reject the character before the base class sees
            // it.
            FilterCharProvider.HandledKeyPress(Text, SelectionStart, SelectionLength, e, _condition);
            if (e.Handled)
            {
                OnLossChar();
            }

            base.OnKeyPress(e);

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
                // A null condition, null value or fully valid string is stored unchanged.
                if (_condition == null || value == null || _condition.IsValidString(value))
                {
                    base.Text = value;
                    return;
                }
                // Otherwise each character is kept only if the kept prefix plus it is still valid;
                // with a maximum length of 3, "abcde" becomes "abc".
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
