// Stands in for the Expando of the XPExplorerBar library: a group with a title bar that a click
// collapses to the title bar or expands to its ExpandedHeight, telling StateChanged each time.
// Only the members fmMain calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace XPExplorerBar
{
	public delegate void ExpandoEventHandler(object sender, ExpandoEventArgs e);

	public class ExpandoEventArgs : EventArgs
	{
		private Expando expando;

		public ExpandoEventArgs(Expando expando)
		{
			this.expando = expando;
		}

		public Expando Expando
		{
			get { return expando; }
		}
	}

	public class Expando : Control, ISupportInitialize
	{
		/// <summary>
		/// Height of the title bar, all that a collapsed group shows.
		/// </summary>
		public const int HeaderHeight = 25;

		private bool collapsed;
		private int expandedHeight = 100;
		private ItemCollection items;

		public event ExpandoEventHandler StateChanged;

		public Expando()
		{
			items = new ItemCollection(this);
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
			BackColor = Color.FromArgb(214, 223, 247);
		}

		public bool Collapsed
		{
			get { return collapsed; }
			set
			{
				if (collapsed == value)
					return;
				collapsed = value;
				foreach (Control item in Controls)
					item.Visible = !collapsed;
				Height = collapsed ? HeaderHeight : expandedHeight;
				if (StateChanged != null)
					StateChanged(this, new ExpandoEventArgs(this));
			}
		}

		public int ExpandedHeight
		{
			get { return expandedHeight; }
			set
			{
				expandedHeight = value;
				if (!collapsed)
					Height = value;
			}
		}

		public ItemCollection Items
		{
			get { return items; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button == MouseButtons.Left && e.Y < HeaderHeight)
				Collapsed = !Collapsed;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle header = new Rectangle(0, 0, Width, HeaderHeight);
			using (Brush b = new SolidBrush(Color.FromArgb(33, 93, 198)))
				e.Graphics.FillRectangle(b, header);
			using (Font f = new Font(Font, FontStyle.Bold))
				TextRenderer.DrawText(e.Graphics, (collapsed ? "+ " : "- ") + Text, f,
					new Rectangle(6, 0, Width - 12, HeaderHeight), Color.White,
					TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
			using (Pen p = new Pen(Color.FromArgb(33, 93, 198)))
				e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
			base.OnPaint(e);
		}

		/// <summary>
		/// The controls shown in the group, below its title bar.
		/// </summary>
		public class ItemCollection
		{
			private Expando owner;

			public ItemCollection(Expando owner)
			{
				this.owner = owner;
			}

			public void AddRange(Control[] controls)
			{
				owner.Controls.AddRange(controls);
			}
		}
	}
}
