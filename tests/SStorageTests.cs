using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Tests
{
	public class SStorageTests
	{
		/// <summary>
		/// SStorage.exe's own start (Main → fmMain.ApplicationStart → main window → Login) runs up to
		/// the login dialog, which then waits for the user; the program is ended by the test.
		/// </summary>
		[Fact]
		public void ProgramStartsUpToTheLoginDialog()
		{
			string bin = Path.GetDirectoryName(typeof(SStorageLib.fmMain).Assembly.Location);
			string logs = Path.Combine(bin, "Logs");
			DateTime started = DateTime.Now.AddSeconds(-1);

			ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "SStorage.exe") + "\"");
			psi.UseShellExecute = false;
			psi.WorkingDirectory = bin;
			psi.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (Process program = Process.Start(psi))
			{
				try
				{
					string log = null;
					for (int i = 0; i < 120 && log == null && !program.HasExited; i++)
					{
						Thread.Sleep(500);
						log = LoginShownIn(logs, started);
					}
					Assert.NotNull(log);
					Assert.Contains(".Net Framework call SStorage Main()", log);
					// the dialog waits for the user: the program is still running a moment later
					Thread.Sleep(2000);
					Assert.False(program.HasExited);
				}
				finally
				{
					if (!program.HasExited)
						program.Kill();
					program.WaitForExit(10000);
				}
			}
		}

		private static string LoginShownIn(string logs, DateTime started)
		{
			if (!Directory.Exists(logs))
				return null;
			foreach (FileInfo file in new DirectoryInfo(logs).GetFiles("*.log").Where(f => f.LastWriteTime >= started))
			{
				string text;
				using (StreamReader reader = new StreamReader(new FileStream(file.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
					text = reader.ReadToEnd();
				if (text.Contains("SStorage.exe") && text.Contains("Show Login Form"))
					return text;
			}
			return null;
		}
	}
}
