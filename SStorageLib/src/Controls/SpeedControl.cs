using System;
using System.Drawing;
using System.Windows.Forms;

namespace SStorageLib.Controls
{
	/// <summary>
	/// The connection speed of the network settings; it is kept as the number of upload threads
	/// of the signed-in login: 7 modem, 15 broadband, 20 corporate network.
	/// </summary>
	public class SpeedControl : UserControl
	{
		private GroupBox grpSpeed;
		private RadioButton rbModem;
		private RadioButton rbBroadband;
		private RadioButton rbCorporate;

		public SpeedControl()
		{
			grpSpeed = new GroupBox();
			grpSpeed.Text = "Connection speed";
			grpSpeed.Dock = DockStyle.Fill;
			rbModem = AddRadio("Modem (dial-up)", 0);
			rbBroadband = AddRadio("Broadband (cable, DSL)", 1);
			rbCorporate = AddRadio("Corporate network (LAN)", 2);
			Controls.Add(grpSpeed);
			Size = new Size(300, 100);
		}

		private RadioButton AddRadio(string text, int row)
		{
			RadioButton radio = new RadioButton();
			radio.Text = text;
			radio.SetBounds(12, 20 + row * 24, 270, 22);
			grpSpeed.Controls.Add(radio);
			return radio;
		}

		/// <summary>
		/// Colours the control and its choices like the page it sits on.
		/// </summary>
		public void SetStandartValues(Color backColor)
		{
			BackColor = backColor;
			grpSpeed.BackColor = backColor;
			rbModem.BackColor = backColor;
			rbBroadband.BackColor = backColor;
			rbCorporate.BackColor = backColor;
		}

		public void ReadConnectionSpeed()
		{
			switch (SOSLibrary.Global.ReadNumberOfAsyncThreads(Global.Login))
			{
				case 7:
					rbModem.Checked = true;
					break;
				case 15:
					rbBroadband.Checked = true;
					break;
				default:
					rbCorporate.Checked = true;
					break;
			}
		}

		public void ApplyConnectionSpeed()
		{
			if (rbModem.Checked)
				SOSLibrary.Global.WriteNumberOfAsyncThreads(Global.Login, 7);
			else if (rbBroadband.Checked)
				SOSLibrary.Global.WriteNumberOfAsyncThreads(Global.Login, 15);
			else
				SOSLibrary.Global.WriteNumberOfAsyncThreads(Global.Login, 20);
		}
	}
}
