using System;
using System.Diagnostics;
using LanriVo;

namespace SOSLibrary
{
	/// <summary>
	/// Opens a web page in the user's browser.
	/// </summary>
	public class ExplorerProcess
	{
		private string _url;

		public ExplorerProcess(string url)
		{
			_url = url;
		}

		/// <summary>
		/// Failing to open the page (no browser, no desktop opener) is only logged.
		/// </summary>
		public void Start()
		{
			try
			{
				Process.Start(_url);
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "Cannot open {0}", _url);
			}
		}
	}
}
