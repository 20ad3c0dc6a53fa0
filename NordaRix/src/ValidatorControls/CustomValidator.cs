/*
 * Hidden form control whose validity comes from the OnIsValid handler. Showing and hiding its
 * error is delegated to OnShowError and OnHideError. GetError asks IsValid and returns
 * ErrorMessage plus a line break only on failure. At design time it paints an embedded bitmap and
 * its name so it can be seen on the form.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
#endregion // Using Directives

namespace NordaRix.ValidatorControls
{
	/// <summary>
	/// Custom validator.
	/// </summary>
	[ToolboxBitmap(typeof(CustomValidator))]
	public class CustomValidator : Control, IValidated
	{
		public class IsValidEventArgs : EventArgs
		{
			private bool _isValid;
			
			public IsValidEventArgs()
			{
				_isValid = true;
			}

			public bool IsValid
			{
				get { return _isValid; }
				set { _isValid = value; }
			}
		}
	
		private string _errorMessage;
		public delegate void IsValidEventHandler(object sender, IsValidEventArgs args);
		public event EventHandler OnShowError;
		public event EventHandler OnHideError;
		public event IsValidEventHandler OnIsValid;


		public CustomValidator()
		{
			Visible = false;		
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new bool Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}

		public CustomValidator(IContainer container)
		{
			Visible = false;
			container.Add(this);
		}

		public string GetError()
		{
			if (IsValid)
			{
				return String.Empty;
			}
			// A null ErrorMessage still yields a newline. The trailing newline separates the
			// messages when several are joined.
			return _errorMessage + Environment.NewLine;
		}
		
		public bool IsValid
		{
			get
			{
				// A disabled validator, or one with no handler, always reports valid.
				if (!Enabled || OnIsValid == null)
				{
					return true;
				}
				IsValidEventArgs args = new IsValidEventArgs();
				OnIsValid(this, args);
				return args.IsValid;
			}
		}

		[Browsable(true), Localizable(true)]
		public string ErrorMessage
		{
			get { return _errorMessage; }
			set { _errorMessage = value; }
		}

		public void ShowError()
		{
			if (OnShowError != null)
			{
				OnShowError(this, EventArgs.Empty);
			}
		}
		
		public void HideError()
		{
			if (OnHideError != null)
			{
				OnHideError(this, EventArgs.Empty);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (DesignMode)
			{
				base.OnPaint(e);
				System.IO.Stream s = GetType().Assembly.GetManifestResourceStream(
					"NordaRix.ValidatorControls.CustomValidator.bmp");
				Image image = Image.FromStream(s);
				e.Graphics.DrawImage(image, 0, 0);
				e.Graphics.DrawString(Name, Font, Brushes.Black, image.Width, 0);
			}
		}
	}
}
