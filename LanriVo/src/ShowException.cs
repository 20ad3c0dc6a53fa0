/*
 * Builds a fixed-size error dialog in code. The exception's message goes in a label, and its full
 * text from ToString, with type and stack trace, goes in a read-only box that stays hidden until
 * the details button is pressed. A null exception leaves both empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanriVo
{
	/// <summary>
	/// Shows an unhandled exception to the user: its message, and on demand its details.
	/// </summary>
	public class ShowException : Form
	{
		private Label lbMessage;
		private TextBox tbDetails;
		private Button btnDetails;
		private Button btnOK;

		public ShowException(Exception ex)
		{
			this.Text = Application.ProductName;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			// A height of 110 holds only the label and the buttons; the details box starts at y
			// 105, below them.
			this.ClientSize = new Size(420, 110);

			lbMessage = new Label();
			lbMessage.SetBounds(10, 10, 400, 50);
			lbMessage.Text = ex != null ? ex.Message : string.Empty;

			btnDetails = new Button();
			btnDetails.SetBounds(230, 70, 90, 25);
			btnDetails.Text = Properties.Resources.ShowDetails;
			btnDetails.Click += new EventHandler(btnDetails_Click);

			btnOK = new Button();
			btnOK.SetBounds(325, 70, 85, 25);
			btnOK.Text = "OK";
			// With DialogResult set, the button closes the form when it was shown with ShowDialog,
			// without a click handler.
			btnOK.DialogResult = DialogResult.OK;
			this.AcceptButton = btnOK;

			tbDetails = new TextBox();
			tbDetails.SetBounds(10, 105, 400, 190);
			tbDetails.Multiline = true;
			tbDetails.ReadOnly = true;
			tbDetails.ScrollBars = ScrollBars.Both;
			tbDetails.Text = ex != null ? ex.ToString() : string.Empty;
			tbDetails.Visible = false;

			this.Controls.AddRange(new Control[] { lbMessage, btnDetails, btnOK, tbDetails });
		}

		private void btnDetails_Click(object sender, EventArgs e)
		{
			tbDetails.Visible = !tbDetails.Visible;
			btnDetails.Text = tbDetails.Visible ? Properties.Resources.HideDetails : Properties.Resources.ShowDetails;
			// 305 is the details box's top of 105, plus its height of 190, plus a 10 pixel margin;
			// 110 hides the box again.
			this.ClientSize = new Size(420, tbDetails.Visible ? 305 : 110);
		}
	}
}
