using System;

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
			SStorageLib.fmMain.ApplicationStart(args);
		}
	}
}
