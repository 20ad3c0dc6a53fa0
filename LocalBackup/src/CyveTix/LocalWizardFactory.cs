/*
 * Provides one shared factory that builds the local backup summary page and a styled gradient
 * button for wizard screens. The instance is created on the first read of Instance, and the
 * private constructor leaves that property as the only way to get it.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using NordaRix;

namespace CyveTix
{
	public class LocalWizardFactory
	{
		#region Инициализация

		private static LocalWizardFactory _instance;

		public static LocalWizardFactory Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new LocalWizardFactory();
				}
				return _instance;
			}
		}

		private LocalWizardFactory()
		{
		}


		#endregion

		#region Методы

		public LocalBackup.LocalWizardSummary CreateLocalWizardSummary()
		{
			return new LocalBackup.LocalWizardSummary();
		}

		public Button CreateAdvancedButton()
		{
			// The Button returned is a ColorButton with vertical white-to-blue gradients for the
			// normal and hover states and a gray scheme when disabled.
			ColorButton btn = new ColorButton();
			btn.DisableBorderColor = System.Drawing.Color.Silver;
			btn.DisableColorA = System.Drawing.Color.White;
			btn.DisableColorB = System.Drawing.Color.LightGray;
			btn.DisableForeColor = System.Drawing.Color.DarkGray;
			btn.FocusColor = System.Drawing.Color.Black;
			btn.GradientStyle = LinearGradientMode.Vertical;
			btn.HoverBorderColor = System.Drawing.Color.DarkGray;
			btn.HoverColorA = System.Drawing.Color.White;
			btn.HoverColorB = System.Drawing.Color.LightSkyBlue;
			btn.NormalBorderColor = System.Drawing.Color.DarkGray;
			btn.NormalColorA = System.Drawing.Color.White;
			btn.NormalColorB = System.Drawing.Color.FromArgb(0xBD, 0xE6, 0xF8);

			return btn;
		}
		#endregion
	}
}
