/*
 * Provides the base UserControl for wizard hosts. It exposes ClickNext, ClickBack and Finish
 * events, raised through overridable On methods, plus SetStep, which swaps the visible step inside
 * ContainerPanel. Most buttons, panels and text properties are virtual and throw
 * NotImplementedException, so a derived container must override each one it uses, e.g. SetStep and
 * SetNextFocus reach ContainerPanel and NextButton. ProcessCmdKey lets subscribers observe
 * keystrokes before the normal handling runs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyveTix
{
	/// <summary>
	/// Summary description for BaseWizardContainer.
	/// </summary>
	public class BaseWizardContainer : UserControl
	{
        /// <summary>
        /// Captures a command key's message and key data. Alt is bit 29 of LParam, the Windows
        /// context-code bit set while Alt is held; for example LParam 0x20380001 masked with
        /// 0x20000000 is non-zero, so Alt is true.
        /// </summary>
        public class ProcessCmdKeyEventArgs : EventArgs
        {
            private Message _msg;
            private Keys _keyData;
            private bool _alt;

            public ProcessCmdKeyEventArgs(Message msg, Keys keyData)
            {
                _msg = msg;
                _keyData = keyData;
                _alt = ((long)msg.LParam & 0x20000000L) == 0x20000000L;
            }

            public Message Msg
            {
                get
                {
                    return _msg;
                }
            }

            public Keys KeyData
            {
                get
                {
                    return _keyData;
                }
            }

            public bool Alt
            {
                get
                {
                    return _alt;
                }
            }
        }

        public delegate void ProcessCmdKeyEventHandler(object sender, ProcessCmdKeyEventArgs args);

        public event EventHandler ClickNext;

        /// <summary>
        /// The null check means raising with no subscriber does nothing.
        /// </summary>
        protected virtual void OnClickNext()
        {
            if (ClickNext != null)
            {
                ClickNext(this, EventArgs.Empty);
            }
        }

        public  event EventHandler ClickBack;

        /// <summary>
        /// Internal, so only code in this assembly can simulate a Back click.
        /// </summary>
        internal virtual void OnClickBack()
        {
            if (ClickBack != null)
            {
                ClickBack(this, EventArgs.Empty);
            }
        }

        public event FinishWizardEventHandler Finish;

        /// <summary>
        /// Wraps the result in FinishWizardEventArgs; overrides must call this to reach Finish
        /// subscribers.
        /// </summary>
        protected virtual void OnFinish(FinishResult result)
        {
            if (Finish != null)
            {
                Finish(this, new FinishWizardEventArgs(result));
            }
        }

		#region DrawMethods

		#region Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public BaseWizardContainer()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BaseWizardContainer));
			//
			// BaseWizardContainer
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
			this.Name = "BaseWizardContainer";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
		}
		#endregion
		#endregion
		#endregion
		#region Methods
		/// <summary>
		/// Helper method for changing active step
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual void SetStep(BaseWizardStep wizardStep)
		{
			// Clearing first leaves only one step in the panel. Controls.Clear removes without
			// disposing, so step instances stay reusable when navigating back. An
			// ArgumentException from Add is logged, not rethrown, and the panel stays empty.
			ContainerPanel.Controls.Clear();
			try
			{
				ContainerPanel.Controls.Add(wizardStep);
				wizardStep.Dock = DockStyle.Fill;
			}
			catch (ArgumentException error)
			{
				LanriVo.SysLog.LogError(error, string.Format("GoToStep({0})", wizardStep));
			}
		}

		/// <summary>
		/// Helper method for Enable/Disable Finish button
		/// </summary>
		public virtual void EnableFinish(bool enable) { }

		/// <summary>
		/// Helper method for change Next/Finish button
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual void SetFinishText(bool isFinish)
		{
            // Throws unless a derived container overrides it.
            throw new NotImplementedException("Pure virtual method SetFinishText");
        }

        #endregion
		#region Properties

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Panel ContainerPanel
		{
			// This getter and the other base members below throw until overridden, so any base
			// call to an unoverridden one fails at run time.
			get { throw new NotImplementedException("Pure virtual properties get_ContainerPanel"); }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Button CancelButton
		{
			get { throw new NotImplementedException("Pure virtual properties get_CancelButton"); }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Button BackButton
		{
			get { throw new NotImplementedException("Pure virtual properties get_BackButton"); }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Button NextButton
		{
			get { throw new NotImplementedException("Pure virtual properties get_NextButton"); }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string TitleText
		{
			set { throw new NotImplementedException("Pure virtual properties get_TitleText"); }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string DescriptionText
		{
			get { throw new NotImplementedException("Pure virtual properties get_DescriptionText"); }
			set { throw new NotImplementedException("Pure virtual properties set_DescriptionText");}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Color TitleTextColor
		{
			get { throw new NotImplementedException("Pure virtual properties get_TitleTextColor"); }
			set { throw new NotImplementedException("Pure virtual properties set_TitleTextColor");}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Color LeftPanelTextColor
		{
			get { throw new NotImplementedException("Pure virtual properties get_LeftPanelTextColor"); }
			set { throw new NotImplementedException("Pure virtual properties set_LeftPanelTextColor");}
		}

		/// <summary>
		/// Sets a focus to last available button: Next or (if "Next" is disabled) Container
		/// </summary>
		public void SetNextFocus()
		{
			// Focuses Next only when it is both enabled and visible; otherwise focus goes to the
			// step panel.
			if (NextButton.Enabled && NextButton.Visible )
			{
				NextButton.Focus();
			}
			else
			{
				ContainerPanel.Focus();
			}
		}





        #endregion
        #region Events

        /// <summary>
        /// The base ignores the value; a derived container overrides this to pass the title on.
        /// </summary>
        public virtual string TitleFormText { set { } }

        public event ProcessCmdKeyEventHandler OnProcessCmdKey;

        /// <summary>
        /// Subscribers get a copy of the message, because Message is a struct. They cannot consume
        /// the key, since the base result is returned whatever they do.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (OnProcessCmdKey != null)
            {
                OnProcessCmdKey(this, new ProcessCmdKeyEventArgs(msg, keyData));
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

    }
}
