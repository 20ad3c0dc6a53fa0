// Stand-in for the online backup server as a running service: serves the partner account-creation
// SOAP calls at the URL of the setting UrlPartnerCreateAccount, on the store in the folder of the
// setting BackupServerPath, until the process is ended.
using System;
using System.Threading;
using LanriVo;

namespace BackupServer
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string url = AppSettings.UrlPartnerCreateAccount;
			if (url == null)
			{
				Console.Error.WriteLine("The setting UrlPartnerCreateAccount is missing.");
				return 1;
			}
			ServerStore store = ServerStore.Open();
			PartnerEndpoint endpoint = new PartnerEndpoint(store, url, AppSettings.SoapUserName, AppSettings.SoapPassword);
			endpoint.Start();
			Console.WriteLine("BackupServer: store {0}, partner account service at {1}", store.Folder, url);
			new ManualResetEvent(false).WaitOne();
			return 0;
		}
	}
}
