using System;
using System.Drawing;
using System.Windows.Forms;

namespace NordaRix
{
	/// <summary>
	/// TabControl of the main window. PagesBorderStyle is given to every page, also to pages added
	/// later. With DrawMode OwnerDrawFixed the tabs are drawn here: filled with BackgroundColor
	/// (unless Empty), the selected tab's text in SelectedTabFont and SelectedTabForeColor, the
	/// others in Font and FontColor.
	/// </summary>
	public class SOSTabControl : System.Windows.Forms.TabControl
	{
		private Color _backgroundColor = Color.Empty;
		private Color _fontColor = SystemColors.ControlText;
		private Color _selectedTabForeColor = SystemColors.ControlText;
		private BorderStyle _pagesBorderStyle = BorderStyle.None;
		private Font _selectedTabFont;

		#region Properties

		public Color BackgroundColor
		{
			get { return _backgroundColor; }
			set { _backgroundColor = value; Invalidate(); }
		}

		public Color FontColor
		{
			get { return _fontColor; }
			set { _fontColor = value; Invalidate(); }
		}

		public Color SelectedTabForeColor
		{
			get { return _selectedTabForeColor; }
			set { _selectedTabForeColor = value; Invalidate(); }
		}

		/// <summary>
		/// Null draws the selected tab in Font.
		/// </summary>
		public Font SelectedTabFont
		{
			get { return _selectedTabFont; }
			set { _selectedTabFont = value; Invalidate(); }
		}

		public BorderStyle PagesBorderStyle
		{
			get { return _pagesBorderStyle; }
			set
			{
				_pagesBorderStyle = value;
				foreach (TabPage page in TabPages)
				{
					page.BorderStyle = value;
				}
			}
		}

		public TabPage SelectedPage
		{
			get { return SelectedTab; }
			set { SelectedTab = value; }
		}

		#endregion

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			TabPage page = e.Control as TabPage;
			if (page != null)
			{
				page.BorderStyle = _pagesBorderStyle;
			}
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			if (e.Index < 0 || e.Index >= TabPages.Count)
			{
				base.OnDrawItem(e);
				return;
			}
			bool selected = e.Index == SelectedIndex;
			if (_backgroundColor != Color.Empty)
			{
				using (Brush brush = new SolidBrush(_backgroundColor))
				{
					e.Graphics.FillRectangle(brush, e.Bounds);
				}
			}
			Font font = selected && _selectedTabFont != null ? _selectedTabFont : Font;
			TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, font, e.Bounds,
				selected ? _selectedTabForeColor : _fontColor,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
			base.OnDrawItem(e);
		}
	}
}
