using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NordaRix
{
	/// <summary>
	/// Flat tool button drawn with its own images: NormalImage, HottrackImage under the mouse and
	/// PressedImage while pressed or pushed. Under the mouse the face is filled with HighlightColor,
	/// pressed or pushed with PushedColor, in the shape ButtonForm gives. A PushedButton toggles
	/// Pushed on each click, before the Click handlers run. It is not a Button, so forms that
	/// restyle every Button leave it alone.
	/// </summary>
	public class FlatButton : ButtonBase
	{
		private eButtonForm _buttonForm = eButtonForm.Rectangle;
		private eTextAlign _textAlign = eTextAlign.Bottom;
		private Color _highlightColor = SystemColors.ControlLight;
		private Color _pushedColor = SystemColors.ControlDark;
		private Image _normalImage;
		private Image _hottrackImage;
		private Image _pressedImage;
		private bool _onlyShowBitmap;
		private bool _pushed;
		private bool _pushedButton;
		private string _toolTip = string.Empty;
		private bool _hot;
		private bool _pressed;

		public FlatButton()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
				| ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw
				| ControlStyles.SupportsTransparentBackColor, true);
		}

		#region Properties

		public eButtonForm ButtonForm
		{
			get { return _buttonForm; }
			set { _buttonForm = value; Invalidate(); }
		}

		/// <summary>
		/// Where the text stands beside the image; None draws no text.
		/// </summary>
		public new eTextAlign TextAlign
		{
			get { return _textAlign; }
			set { _textAlign = value; Invalidate(); }
		}

		public Color HighlightColor
		{
			get { return _highlightColor; }
			set { _highlightColor = value; Invalidate(); }
		}

		public Color PushedColor
		{
			get { return _pushedColor; }
			set { _pushedColor = value; Invalidate(); }
		}

		public Image NormalImage
		{
			get { return _normalImage; }
			set { _normalImage = value; Invalidate(); }
		}

		public Image HottrackImage
		{
			get { return _hottrackImage; }
			set { _hottrackImage = value; Invalidate(); }
		}

		public Image PressedImage
		{
			get { return _pressedImage; }
			set { _pressedImage = value; Invalidate(); }
		}

		/// <summary>
		/// Draws the image alone, without the text.
		/// </summary>
		public bool OnlyShowBitmap
		{
			get { return _onlyShowBitmap; }
			set { _onlyShowBitmap = value; Invalidate(); }
		}

		/// <summary>
		/// The button stays down while this is set; code may set it on any button.
		/// </summary>
		public bool Pushed
		{
			get { return _pushed; }
			set { _pushed = value; Invalidate(); }
		}

		/// <summary>
		/// A click toggles Pushed.
		/// </summary>
		public bool PushedButton
		{
			get { return _pushedButton; }
			set { _pushedButton = value; }
		}

		/// <summary>
		/// Hint text for the window's status line; the button does not show it itself.
		/// </summary>
		public string ToolTip
		{
			get { return _toolTip; }
			set { _toolTip = value; }
		}

		#endregion

		#region Mouse

		protected override void OnMouseEnter(EventArgs e)
		{
			_hot = true;
			Invalidate();
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			_hot = false;
			_pressed = false;
			Invalidate();
			base.OnMouseLeave(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				_pressed = true;
				Invalidate();
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			_pressed = false;
			Invalidate();
			base.OnMouseUp(e);
		}

		protected override void OnClick(EventArgs e)
		{
			if (_pushedButton)
			{
				Pushed = !_pushed;
			}
			base.OnClick(e);
		}

		#endregion

		#region Painting

		private GraphicsPath GetShape(Rectangle r)
		{
			GraphicsPath path = new GraphicsPath();
			if (_buttonForm == eButtonForm.Rectangle)
			{
				path.AddRectangle(r);
				return path;
			}
			// Ellipse: a rectangle whose short sides are half circles.
			int d = Math.Max(1, Math.Min(r.Width, r.Height));
			path.AddArc(r.Left, r.Top, d, d, 90, 180);
			path.AddArc(r.Right - d, r.Top, d, d, 270, 180);
			path.CloseFigure();
			return path;
		}

		private Image GetStateImage()
		{
			Image image = null;
			if (_pressed || _pushed)
			{
				image = _pressedImage;
			}
			else if (_hot)
			{
				image = _hottrackImage;
			}
			return image != null ? image : _normalImage;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			base.OnPaintBackground(e);

			Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
			if (Enabled && (_hot || _pressed || _pushed))
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				using (GraphicsPath path = GetShape(r))
				using (Brush brush = new SolidBrush(_pressed || _pushed ? _pushedColor : _highlightColor))
				using (Pen pen = new Pen(SystemColors.ControlDark))
				{
					g.FillPath(brush, path);
					g.DrawPath(pen, path);
				}
				g.SmoothingMode = SmoothingMode.Default;
			}

			Image image = GetStateImage();
			bool showText = !_onlyShowBitmap && _textAlign != eTextAlign.None && Text.Length > 0;
			Size imageSize = image != null ? image.Size : Size.Empty;
			Size textSize = showText ? TextRenderer.MeasureText(g, Text, Font) : Size.Empty;
			const int gap = 4;

			Point imageAt;
			Rectangle textRect;
			if (_textAlign == eTextAlign.Bottom || !showText)
			{
				// Image centred, the text centred under it.
				int top = (Height - imageSize.Height - (showText ? textSize.Height + gap : 0)) / 2;
				imageAt = new Point((Width - imageSize.Width) / 2, top);
				textRect = new Rectangle(0, top + imageSize.Height + gap, Width, textSize.Height);
			}
			else
			{
				// Image and text side by side, as one block from the left edge or centred.
				int blockWidth = imageSize.Width + (imageSize.Width > 0 ? gap : 0) + textSize.Width;
				int left = _textAlign == eTextAlign.Center ? (Width - blockWidth) / 2 : gap;
				imageAt = new Point(left, (Height - imageSize.Height) / 2);
				int textLeft = left + imageSize.Width + (imageSize.Width > 0 ? gap : 0);
				textRect = new Rectangle(textLeft, 0, Math.Max(0, Width - textLeft), Height);
			}

			if (image != null)
			{
				if (Enabled)
				{
					g.DrawImage(image, imageAt.X, imageAt.Y, imageSize.Width, imageSize.Height);
				}
				else
				{
					ControlPaint.DrawImageDisabled(g, image, imageAt.X, imageAt.Y, BackColor);
				}
			}
			if (showText)
			{
				TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine
					| TextFormatFlags.EndEllipsis
					| (_textAlign == eTextAlign.Bottom ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
				TextRenderer.DrawText(g, Text, Font, textRect,
					Enabled ? ForeColor : SystemColors.GrayText, flags);
			}
		}

		#endregion
	}
}
