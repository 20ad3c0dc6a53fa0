using System;
using System.Globalization;
using System.Threading;

namespace SStorage
{
	/// <summary>
	/// The main program: its start is the main window's.
	/// </summary>
	public static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			// The language chosen in Online tasks > Language is the one the resources are read in.
			if (LanriVo.Config.Culture != "default")
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(LanriVo.Config.Culture);
			SStorageLib.fmMain.ApplicationStart(args);
		}
	}
}
