/*
 * Borderless topmost splash form drawn in code; a three-second timer started in the constructor
 * closes it, and BuildNumber fills the lower label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using LanriVo;

namespace SStorageLib
{
	/// <summary>
	/// The start-up picture with the build number, shown while the main window is built; it
	/// closes itself after a few seconds.
	/// </summary>
	public class Splash : Form
	{
		private Label lbBuild;
		private Timer tmClose;

		public Splash()
		{
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = false;
			TopMost = true;
			ClientSize = new Size(400, 250);
			BackColor = Color.White;
			BackgroundImage = ImageResource.SplashImage;
			BackgroundImageLayout = ImageLayout.Stretch;

			Label lbCaption = new Label();
			lbCaption.Text = AppSettings.ApplicationCaption;
			lbCaption.Font = new Font(Font.FontFamily, 14, FontStyle.Bold);
			// Transparent back colours let the stretched background image show through both
			// labels.
			lbCaption.BackColor = Color.Transparent;
			lbCaption.SetBounds(20, 90, 360, 30);
			Controls.Add(lbCaption);

			lbBuild = new Label();
			lbBuild.BackColor = Color.Transparent;
			lbBuild.SetBounds(20, 215, 360, 20);
			Controls.Add(lbBuild);

			tmClose = new Timer();
			tmClose.Interval = 3000;
			tmClose.Tick += new EventHandler(tmClose_Tick);
			tmClose.Start();
		}

		public string BuildNumber
		{
			// Write-only; setting "123" shows "Build 123".
			set { lbBuild.Text = "Build " + value; }
		}

		private void tmClose_Tick(object sender, EventArgs e)
		{
			// Stopping first keeps the timer from ticking again on a closed form.
			tmClose.Stop();
			Close();
		}
	}
}
