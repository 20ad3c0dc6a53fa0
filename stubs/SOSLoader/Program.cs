// Stands in for SOSLoader.exe, the loader that LiveProtect's "Open" menu item starts: it starts the
// main program SStorage.exe from its own folder (through mono off Windows) and passes on its arguments.
using System;
using System.Diagnostics;
using System.IO;

namespace SOSLoader
{
	public class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			string folder = Path.GetDirectoryName(typeof(Program).Assembly.Location);
			string program = Path.Combine(folder, "SStorage.exe");
			string arguments = string.Join(" ", Array.ConvertAll(args, a => "\"" + a + "\""));

			ProcessStartInfo info;
			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
				info = new ProcessStartInfo(program, arguments);
			else
				info = new ProcessStartInfo("mono", "\"" + program + "\" " + arguments);
			info.UseShellExecute = false;
			info.WorkingDirectory = folder;
			try
			{
				Process.Start(info);
				return 0;
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine("SOSLoader: cannot start " + program + ": " + ex.Message);
				return 1;
			}
		}
	}
}
