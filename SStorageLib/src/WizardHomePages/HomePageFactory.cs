using LanriVo;
using NordaRix;

namespace SStorageLib.WizardHomePages
{
	/// <summary>
	/// Makes the home page: with local backup shown, the page with the online and the local
	/// wizards (given the local backup file to restore, if any); else the online one.
	/// </summary>
	public class HomePageFactory
	{
		private static HomePageFactory instance = new HomePageFactory();

		private HomePageFactory()
		{
		}

		public static HomePageFactory Instance
		{
			get { return instance; }
		}

		public NoneBorderForm CreateHomePage(string sosFile)
		{
			if (AppSettings.ShowLocalBackup)
			{
				WizardHomePage page = new WizardHomePage();
				page.SosFile = sosFile;
				return page;
			}
			return new OnlineWizardHomePage();
		}
	}
}
