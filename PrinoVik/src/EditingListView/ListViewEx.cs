using System;
using System.Drawing;
using System.Windows.Forms;

namespace PrinoVik.EditingListView
{
	public delegate void SubItemEventHandler(object sender, SubItemEventArgs e);
	public delegate void SubItemEndEditingEventHandler(object sender, SubItemEndEditingEventArgs e);
	public delegate void CustomDrawHandler(object sender, CustomDrawEventArgs e);

	/// <summary>
	/// A click (or double click) on a cell of the details view.
	/// </summary>
	public class SubItemEventArgs : EventArgs
	{
		private ListViewItem item;
		private int subItem;

		public SubItemEventArgs(ListViewItem item, int subItem)
		{
			this.item = item;
			this.subItem = subItem;
		}

		public ListViewItem Item
		{
			get { return item; }
		}

		public int SubItem
		{
			get { return subItem; }
		}
	}

	/// <summary>
	/// The editing control of this row has been hidden again.
	/// </summary>
	public class SubItemEndEditingEventArgs : EventArgs
	{
		private ListViewItem item;

		public SubItemEndEditingEventArgs(ListViewItem item)
		{
			this.item = item;
		}

		public ListViewItem Item
		{
			get { return item; }
		}
	}

	/// <summary>
	/// One cell to draw. A handler that sets Cancel leaves the cell to the list's own drawing.
	/// </summary>
	public class CustomDrawEventArgs : EventArgs
	{
		private ListViewItem item;
		private int subItem;
		private Graphics graphics;
		private Rectangle rect;
		private bool cancel;

		public CustomDrawEventArgs(ListViewItem item, int subItem, Graphics graphics, Rectangle rect)
		{
			this.item = item;
			this.subItem = subItem;
			this.graphics = graphics;
			this.rect = rect;
		}

		public ListViewItem Item
		{
			get { return item; }
		}

		public int SubItem
		{
			get { return subItem; }
		}

		public Graphics Graphics
		{
			get { return graphics; }
		}

		public Rectangle Rect
		{
			get { return rect; }
		}

		public bool Cancel
		{
			get { return cancel; }
			set { cancel = value; }
		}
	}

	/// <summary>
	/// ListView (details view) that reports clicks per cell, shows an editing control over a cell
	/// and lets the owner draw single cells.
	/// </summary>
	public class ListViewEx : ListView
	{
		public event SubItemEventHandler SubItemClicked;
		public event SubItemEndEditingEventHandler SubItemEndEditing;
		public event CustomDrawHandler CustomDraw;

		private bool doubleClickActivation;
		private Control editingControl;
		private ListViewItem editingItem;

		public ListViewEx()
		{
			OwnerDraw = true;
		}

		/// <summary>
		/// When true a double click raises SubItemClicked, otherwise a single click does.
		/// </summary>
		public bool DoubleClickActivation
		{
			get { return doubleClickActivation; }
			set { doubleClickActivation = value; }
		}

		/// <summary>
		/// Puts c over the cell (item, subItem), shows and focuses it. Editing ends when c loses the
		/// focus or on Enter or Escape; then c is hidden and SubItemEndEditing is raised.
		/// </summary>
		public void StartEditing(Control c, ListViewItem item, int subItem)
		{
			EndEditing();
			item.EnsureVisible();
			Rectangle r = GetSubItemBounds(item, subItem);
			if (c.Parent != null)
			{
				r = c.Parent.RectangleToClient(RectangleToScreen(r));
			}
			c.Bounds = r;
			c.Visible = true;
			c.BringToFront();
			c.Focus();
			editingControl = c;
			editingItem = item;
			c.Leave += new EventHandler(editingControl_Leave);
			c.KeyPress += new KeyPressEventHandler(editingControl_KeyPress);
		}

		private void EndEditing()
		{
			if (editingControl == null)
			{
				return;
			}
			Control c = editingControl;
			ListViewItem item = editingItem;
			c.Leave -= new EventHandler(editingControl_Leave);
			c.KeyPress -= new KeyPressEventHandler(editingControl_KeyPress);
			editingControl = null;
			editingItem = null;
			c.Visible = false;
			if (SubItemEndEditing != null)
			{
				SubItemEndEditing(this, new SubItemEndEditingEventArgs(item));
			}
		}

		private void editingControl_Leave(object sender, EventArgs e)
		{
			EndEditing();
		}

		private void editingControl_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Return || e.KeyChar == (char)Keys.Escape)
			{
				e.Handled = true;
				EndEditing();
			}
		}

		/// <summary>
		/// The cell of a details row: columns are laid out in their display order from the row's
		/// left edge.
		/// </summary>
		private Rectangle GetSubItemBounds(ListViewItem item, int subItem)
		{
			Rectangle row = item.Bounds;
			int x = row.Left;
			for (int order = 0; order < Columns.Count; order++)
			{
				foreach (ColumnHeader col in Columns)
				{
					if (col.DisplayIndex != order)
					{
						continue;
					}
					if (col.Index == subItem)
					{
						return new Rectangle(x, row.Top, col.Width, row.Height);
					}
					x += col.Width;
				}
			}
			return row;
		}

		/// <summary>
		/// Returns the index of the cell under (x, y), or -1 when there is no row there.
		/// </summary>
		private int GetSubItemAt(int x, int y, out ListViewItem item)
		{
			item = GetItemAt(x, y);
			if (item == null)
			{
				return -1;
			}
			foreach (ColumnHeader col in Columns)
			{
				if (GetSubItemBounds(item, col.Index).Contains(x, y))
				{
					return col.Index;
				}
			}
			return -1;
		}

		private void RaiseSubItemClicked(Point pt)
		{
			ListViewItem item;
			int subItem = GetSubItemAt(pt.X, pt.Y, out item);
			if (subItem != -1 && SubItemClicked != null)
			{
				SubItemClicked(this, new SubItemEventArgs(item, subItem));
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (!doubleClickActivation && e.Button == MouseButtons.Left)
			{
				RaiseSubItemClicked(new Point(e.X, e.Y));
			}
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			if (doubleClickActivation)
			{
				RaiseSubItemClicked(PointToClient(Control.MousePosition));
			}
		}

		protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawDefault = true;
			base.OnDrawColumnHeader(e);
		}

		/// <summary>
		/// In the details view the cells are drawn one by one in OnDrawSubItem: a row drawn by
		/// default would raise no cell events.
		/// </summary>
		protected override void OnDrawItem(DrawListViewItemEventArgs e)
		{
			e.DrawDefault = View != View.Details;
			base.OnDrawItem(e);
		}

		protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
		{
			CustomDrawEventArgs args = new CustomDrawEventArgs(e.Item, e.ColumnIndex, e.Graphics, e.Bounds);
			args.Cancel = true;
			if (CustomDraw != null)
			{
				args.Cancel = false;
				// The handler may clip the graphics; the next cells are drawn with the same one.
				System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();
				CustomDraw(this, args);
				e.Graphics.Restore(state);
			}
			e.DrawDefault = args.Cancel;
			base.OnDrawSubItem(e);
		}
	}
}
