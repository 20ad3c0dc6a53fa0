using System;
using System.Drawing;
using System.Windows.Forms;

using LanriVo;

namespace SStorageLib
{
	/// <summary>
	/// Help - About: the program's name, version and copyright.
	/// </summary>
	public class About : NordaRix.SOSForm
	{
		public About()
		{
			TitleText = "About " + AppSettings.ApplicationCaption;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 170);

			PictureBox pbLogo = new PictureBox();
			pbLogo.Image = ImageResource.ClassicViewLogo;
			pbLogo.SizeMode = PictureBoxSizeMode.StretchImage;
			pbLogo.SetBounds(15, 15, 48, 48);
			Controls.Add(pbLogo);

			Label lbText = new Label();
			// Application.ProductVersion is the product version of the running application.
			lbText.Text = AppSettings.ApplicationCaption + "\nVersion " + Application.ProductVersion
				+ "\n\n" + AppSettings.CopyrightCaption;
			lbText.SetBounds(75, 15, 270, 100);
			Controls.Add(lbText);

			Button btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.DialogResult = DialogResult.OK;
			btnOK.SetBounds(270, 130, 75, 25);
			Controls.Add(btnOK);
			AcceptButton = btnOK;
			// OK is both the accept and the cancel button, so Enter and Escape each close the
			// dialog with OK.
			CancelButton = btnOK;
		}
	}
}
