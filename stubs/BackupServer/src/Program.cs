// Stand-in for the online backup server as a running service: serves the partner account-creation
// SOAP calls at the URL of the setting UrlPartnerCreateAccount (refusing every partner licence key),
// until the process is ended.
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
			PartnerEndpoint endpoint = new PartnerEndpoint(url, AppSettings.SoapUserName, AppSettings.SoapPassword);
			endpoint.Start();
			Console.WriteLine("BackupServer: partner account service at {0}", url);
			new ManualResetEvent(false).WaitOne();
			return 0;
		}
	}
}
