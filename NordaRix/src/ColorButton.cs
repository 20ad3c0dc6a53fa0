using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NordaRix
{
	/// <summary>
	/// Button whose face is a gradient from ColorA to ColorB in GradientStyle, with a border: the
	/// Normal colours, the Hover colours under the mouse, the Disable colours (and DisableForeColor)
	/// when disabled; a dotted FocusColor frame shows the focus.
	/// </summary>
	public class ColorButton : Button
	{
		private bool _hover;

		public Color NormalColorA { get; set; }
		public Color NormalColorB { get; set; }
		public Color NormalBorderColor { get; set; }
		public Color HoverColorA { get; set; }
		public Color HoverColorB { get; set; }
		public Color HoverBorderColor { get; set; }
		public Color DisableColorA { get; set; }
		public Color DisableColorB { get; set; }
		public Color DisableBorderColor { get; set; }
		public Color DisableForeColor { get; set; }
		public Color FocusColor { get; set; }
		public LinearGradientMode GradientStyle { get; set; }

		protected override void OnMouseEnter(EventArgs e)
		{
			_hover = true;
			Invalidate();
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			_hover = false;
			Invalidate();
			base.OnMouseLeave(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Color colorA = !Enabled ? DisableColorA : _hover ? HoverColorA : NormalColorA;
			Color colorB = !Enabled ? DisableColorB : _hover ? HoverColorB : NormalColorB;
			Color border = !Enabled ? DisableBorderColor : _hover ? HoverBorderColor : NormalBorderColor;
			using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, colorA, colorB, GradientStyle))
				e.Graphics.FillRectangle(brush, ClientRectangle);
			using (Pen pen = new Pen(border))
				e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
			TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : DisableForeColor,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			if (Focused && ShowFocusCues)
			{
				using (Pen pen = new Pen(FocusColor))
				{
					pen.DashStyle = DashStyle.Dot;
					e.Graphics.DrawRectangle(pen, 2, 2, Width - 5, Height - 5);
				}
			}
		}
	}
}
