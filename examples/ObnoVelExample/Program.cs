using System;
using RenroZo;

namespace ObnoVelExample
{
	/// <summary>
	/// A program that calls ObnoVel: signs in, reports the backup status of the last days and the
	/// versions of a backed-up file, and recovers its newest version into a folder.
	/// </summary>
	class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			if (args.Length != 4)
			{
				Console.WriteLine("usage: ObnoVelExample.exe login password backed-up-file destination-folder");
				return 2;
			}

			ObnoVel api = new ObnoVel();
			api.Initialize();
			try
			{
				int result = api.Login(args[0], args[1]);
				Console.WriteLine("Login: {0}", result);
				if (result != 0)
					return 1;

				bool configured;
				int successful, scheduled;
				result = api.GetBackupStatus(7, out configured, out successful, out scheduled);
				Console.WriteLine("GetBackupStatus(7 days): {0}, configured {1}, successful backups {2}, scheduled runs {3}", result, configured, successful, scheduled);

				int versions;
				result = api.GetFileVersions(args[2], out versions);
				Console.WriteLine("GetFileVersions({0}): {1}, {2} version(s)", args[2], result, versions);
				if (result != 0 || versions == 0)
					return 1;

				result = api.RecoverFile(args[2], args[3], versions);
				Console.WriteLine("RecoverFile(version {0} into {1}): {2}", versions, args[3], result);
				return result;
			}
			finally
			{
				api.Dispose();
			}
		}
	}
}
