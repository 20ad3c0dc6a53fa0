// Stand-in for the backup runner program of the local backup engine (the program whose path the
// wizard control gives in AxAxLocalBackup.BackupRunner), which is not part of the project.
using System;
using LocalBackupAPILib;

namespace LocalBackupRunner
{
	/// <summary>
	/// Runs one backup of a backup set. Arguments as TaskService.GetParametersForLocalBackup writes
	/// them: "&lt;schedule name&gt;" "&lt;mode&gt;" "&lt;backup set file&gt;" (the name and the mode may be
	/// left out). Mode "full" or "incremental" chooses the backup; any other takes the set's own
	/// type. Prints each file, and the archive made; exit code 0 on success, else the ErrorCode.
	/// </summary>
	static class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			if (args.Length == 0)
			{
				Console.Error.WriteLine("usage: LocalBackupRunner.exe [\"<name>\"] [\"<mode>\"] \"<backup set file>\"");
				return (int)ErrorCode.ERROR_INVALID_PARAMETER_VALUE;
			}
			string file = args[args.Length - 1];
			string mode = args.Length > 1 ? args[args.Length - 2] : "default";
			BackupType type = mode == "full" ? BackupType.BackupTypeFull : mode == "incremental" ? BackupType.BackupTypeIncremental : BackupType.DIFFERENTIAL;

			BackupClass backup = new BackupClass();
			backup.OnProgress += delegate(uint current, uint total, bool init, string item)
			{
				if (!init)
					Console.WriteLine("{0}/{1} {2}", current, total, item);
			};
			backup.OnFailedProgress += delegate(int hResult, string item)
			{
				Console.Error.WriteLine("failed: {0}: {1}", item, new System.ComponentModel.Win32Exception(hResult).Message);
			};
			ErrorCode e = ErrorCode.NO_ERROR;
			string archive = null;
			backup.Backup(file, type, ref archive, ref e);
			if (e != ErrorCode.NO_ERROR)
			{
				Console.Error.WriteLine("backup of {0} failed: {1}", file, e);
				return (int)e;
			}
			Console.WriteLine("archive: {0}", archive);
			return 0;
		}
	}
}
