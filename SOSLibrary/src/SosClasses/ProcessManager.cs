using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Text;
using LanriVo;

namespace SOSLibrary.SosClasses
{
	/// <summary>
	/// Whether the programs that the client starts are running on this machine.
	/// </summary>
	public sealed class ProcessManager
	{
		private ProcessManager()
		{
		}

		/// <summary>
		/// The upload agent, sosuploadagent.exe.
		/// </summary>
		public static bool IsSOSUARunning()
		{
			return IsRunning("sosuploadagent");
		}

		/// <summary>
		/// The local backup runner (the program AxLocalBackup.BackupRunner names).
		/// </summary>
		public static bool IsSosLocalBackupRunning()
		{
			return IsRunning("LocalBackupRunner");
		}

		private static bool IsRunning(string programName)
		{
			return GetProcesses(programName).Length > 0;
		}

		/// <summary>
		/// The running processes of a program, named by its file name without extension.
		/// </summary>
		internal static Process[] GetProcesses(string programName)
		{
			ArrayList found = new ArrayList();
			foreach (Process process in Process.GetProcesses())
			{
				try
				{
					if (string.Compare(process.ProcessName, programName, true) == 0
						|| (Environment.OSVersion.Platform != PlatformID.Win32NT && CommandLineRuns(process.Id, programName)))
						found.Add(process);
				}
				catch (Exception ex)
				{
					// the process ended while it was looked at
					SysLog.Trace(TypeLog.Debug, "Process check: {0}", ex.Message);
				}
			}
			return (Process[])found.ToArray(typeof(Process));
		}

		/// <summary>
		/// Under Mono a managed program's process is the runtime ("mono"): its program file is the
		/// first argument that is not an option, in /proc/&lt;pid&gt;/cmdline.
		/// </summary>
		private static bool CommandLineRuns(int pid, string programName)
		{
			string cmdline = "/proc/" + pid + "/cmdline";
			if (!File.Exists(cmdline))
				return false;
			string[] args = Encoding.UTF8.GetString(File.ReadAllBytes(cmdline)).Split('\0');
			if (args.Length < 2 || !Path.GetFileName(args[0]).StartsWith("mono", StringComparison.OrdinalIgnoreCase))
				return false;
			for (int i = 1; i < args.Length; i++)
			{
				if (args[i].StartsWith("-"))
					continue;
				string program = Path.GetFileNameWithoutExtension(args[i].Replace('\\', '/'));
				return string.Compare(program, programName, true) == 0;
			}
			return false;
		}
	}
}
