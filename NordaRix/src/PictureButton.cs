using System;
using System.Drawing;
using System.Windows.Forms;

namespace NordaRix
{
	/// <summary>
	/// Button drawn as a picture: NormalImage, ActiveImage under the mouse and DisabledImage while
	/// disabled (each falls back to NormalImage), stretched over the button with the text on top.
	/// Disabled text is drawn in DisableForeColor and the focus frame in FocusColor. Without any
	/// image it is a plain button.
	/// </summary>
	public class PictureButton : System.Windows.Forms.Button
	{
		private Image _normalImage;
		private Image _activeImage;
		private Image _disabledImage;
		private Color _disableForeColor = SystemColors.GrayText;
		private Color _focusColor = Color.Black;
		private bool _active;

		public PictureButton()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		#region Properties

		public Image NormalImage
		{
			get { return _normalImage; }
			set { _normalImage = value; Invalidate(); }
		}

		public Image ActiveImage
		{
			get { return _activeImage; }
			set { _activeImage = value; Invalidate(); }
		}

		public Image DisabledImage
		{
			get { return _disabledImage; }
			set { _disabledImage = value; Invalidate(); }
		}

		public Color DisableForeColor
		{
			get { return _disableForeColor; }
			set { _disableForeColor = value; Invalidate(); }
		}

		public Color FocusColor
		{
			get { return _focusColor; }
			set { _focusColor = value; Invalidate(); }
		}

		#endregion

		protected override void OnMouseEnter(EventArgs e)
		{
			_active = true;
			Invalidate();
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			_active = false;
			Invalidate();
			base.OnMouseLeave(e);
		}

		private Image GetStateImage()
		{
			Image image = null;
			if (!Enabled)
			{
				image = _disabledImage;
			}
			else if (_active)
			{
				image = _activeImage;
			}
			return image != null ? image : _normalImage;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Image image = GetStateImage();
			if (image == null)
			{
				base.OnPaint(e);
				return;
			}
			Graphics g = e.Graphics;
			base.OnPaintBackground(e);
			g.DrawImage(image, ClientRectangle);

			TextFormatFlags flags = TextFormatFlags.WordBreak | TextFormatFlags.HorizontalCenter
				| TextFormatFlags.VerticalCenter;
			TextRenderer.DrawText(g, Text, Font, ClientRectangle,
				Enabled ? ForeColor : _disableForeColor, flags);

			if (Focused && ShowFocusCues)
			{
				Rectangle r = ClientRectangle;
				r.Inflate(-3, -3);
				ControlPaint.DrawFocusRectangle(g, r, _focusColor, BackColor);
			}
		}
	}
}
