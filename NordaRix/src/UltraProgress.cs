using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NordaRix
{
	/// <summary>
	/// Bar of the account's space, in bytes. From the left: the used space of other backups
	/// (UsedSpace less UsedThisSpace) in the UsedOther colours, the used space of this backup in
	/// the UsedThis colours, then the space to add in the Green colours as far as AccountSpace
	/// reaches and in the Red colours beyond it. The bar is scaled to the account, or to the used
	/// and added space when they pass it; a line in ForeColor marks the account's end. Each part
	/// is a vertical gradient from its colour 1 to its colour 2. Text is written in the middle.
	/// </summary>
	public class UltraProgress : System.Windows.Forms.UserControl
	{
		private long _accountSpace;
		private long _addSpace;
		private long _usedSpace;
		private long _usedThisSpace;
		private Color _greenColor1 = Color.FromArgb(0, 149, 74);
		private Color _greenColor2 = Color.FromArgb(89, 204, 13);
		private Color _redColor1 = Color.FromArgb(192, 29, 1);
		private Color _redColor2 = Color.FromArgb(240, 71, 4);
		private Color _usedOtherColor1 = Color.FromArgb(102, 102, 102);
		private Color _usedOtherColor2 = Color.FromArgb(145, 145, 145);
		private Color _usedThisColor1 = Color.FromArgb(52, 52, 52);
		private Color _usedThisColor2 = Color.FromArgb(82, 82, 82);

		public UltraProgress()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
				| ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw
				| ControlStyles.SupportsTransparentBackColor, true);
		}

		#region Properties

		public long AccountSpace
		{
			get { return _accountSpace; }
			set { _accountSpace = value; Invalidate(); }
		}

		public long AddSpace
		{
			get { return _addSpace; }
			set { _addSpace = value; Invalidate(); }
		}

		public long UsedSpace
		{
			get { return _usedSpace; }
			set { _usedSpace = value; Invalidate(); }
		}

		public long UsedThisSpace
		{
			get { return _usedThisSpace; }
			set { _usedThisSpace = value; Invalidate(); }
		}

		public Color GreenColor1
		{
			get { return _greenColor1; }
			set { _greenColor1 = value; Invalidate(); }
		}

		public Color GreenColor2
		{
			get { return _greenColor2; }
			set { _greenColor2 = value; Invalidate(); }
		}

		public Color RedColor1
		{
			get { return _redColor1; }
			set { _redColor1 = value; Invalidate(); }
		}

		public Color RedColor2
		{
			get { return _redColor2; }
			set { _redColor2 = value; Invalidate(); }
		}

		public Color UsedOtherColor1
		{
			get { return _usedOtherColor1; }
			set { _usedOtherColor1 = value; Invalidate(); }
		}

		public Color UsedOtherColor2
		{
			get { return _usedOtherColor2; }
			set { _usedOtherColor2 = value; Invalidate(); }
		}

		public Color UsedThisColor1
		{
			get { return _usedThisColor1; }
			set { _usedThisColor1 = value; Invalidate(); }
		}

		public Color UsedThisColor2
		{
			get { return _usedThisColor2; }
			set { _usedThisColor2 = value; Invalidate(); }
		}

		#endregion

		#region Painting

		private void FillPart(Graphics g, int x1, int x2, int height, Color color1, Color color2)
		{
			if (x2 <= x1 || height <= 0)
			{
				return;
			}
			Rectangle r = new Rectangle(x1, 0, x2 - x1, height);
			using (LinearGradientBrush brush = new LinearGradientBrush(
				new Rectangle(x1, 0, x2 - x1, height + 1), color1, color2, LinearGradientMode.Vertical))
			{
				g.FillRectangle(brush, r);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			int width = Width - 1;
			int height = Height - 1;

			long used = Math.Max(0, _usedSpace);
			long usedThis = Math.Min(used, Math.Max(0, _usedThisSpace));
			long filled = used + Math.Max(0, _addSpace);
			long account = Math.Max(0, _accountSpace);
			long scale = Math.Max(account, filled);
			if (scale > 0 && width > 0)
			{
				int xOther = (int)((used - usedThis) * width / scale);
				int xUsed = (int)(used * width / scale);
				int xFilled = (int)(filled * width / scale);
				int xAccount = (int)(account * width / scale);

				FillPart(g, 0, xOther, height, _usedOtherColor1, _usedOtherColor2);
				FillPart(g, xOther, xUsed, height, _usedThisColor1, _usedThisColor2);
				FillPart(g, xUsed, Math.Min(xFilled, xAccount), height, _greenColor1, _greenColor2);
				FillPart(g, Math.Max(xUsed, xAccount), xFilled, height, _redColor1, _redColor2);

				using (Pen pen = new Pen(ForeColor))
				{
					g.DrawRectangle(pen, 0, 0, xAccount, height);
				}
			}

			if (Text.Length > 0)
			{
				TextRenderer.DrawText(g, Text, Font, ClientRectangle, ForeColor,
					TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
			}
		}

		#endregion
	}
}
