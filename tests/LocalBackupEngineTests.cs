using System;
using System.IO;
using System.IO.Compression;
using LocalBackupAPILib;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The local backup engine stand-in, called as 002_ClientApi calls it (BackupSetCreator,
	/// BackupTreeBuilder, BackupSetEditor, Recover).
	/// </summary>
	public class LocalBackupEngineTests
	{
		[Fact]
		public void FullThenIncrementalBackupRestoresToAnotherFolder()
		{
			string work = Path.Combine(Path.GetTempPath(), "lbe" + Guid.NewGuid().ToString("N"));
			string source = Path.Combine(work, "data");
			Directory.CreateDirectory(Path.Combine(source, "sub"));
			File.WriteAllText(Path.Combine(source, "a.txt"), "alpha");
			File.WriteAllText(Path.Combine(source, "b.txt"), "beta");
			File.WriteAllText(Path.Combine(source, "sub", "c.txt"), "gamma");
			string setFile = Path.Combine(work, "sets", "Docs.xml");

			CreateBackupSet creator = new CreateBackupSetClass();
			FileSetNode root = null;
			ErrorCode code = new ErrorCode();
			creator.GetRootFileSetNode(ref root, ref code);
			AddFolder(root, source, false);
			creator.SetCompressionLevel(LocalBackupAPILib.CompressionLevel.CompressionLevelHigh, ref code);
			creator.CreateBackupSet(setFile, BackupType.BackupTypeIncremental, ref code);
			Assert.Equal(ErrorCode.NO_ERROR, code);

			Assert.Equal(3, Backup(setFile, 1));
			File.WriteAllText(Path.Combine(source, "b.txt"), "beta, changed");
			File.SetLastWriteTimeUtc(Path.Combine(source, "b.txt"), DateTime.UtcNow.AddMinutes(1));
			Assert.Equal(1, Backup(setFile, 2));

			BackupInfoClass info = new BackupInfoClass();
			BackupState state;
			info.Open(setFile, out code);
			info.GetState(out state, out code);
			info.Close(out code);
			Assert.Equal(BackupState.BackupStateIncremental, state);

			string target = Path.Combine(work, "restored");
			RestoreClass restore = new RestoreClass();
			ErrorCode error = ErrorCode.ERROR_SUCCESS;
			restore.Open(setFile, ref error);
			restore.GetRootFileSetNode(ref root, ref error);
			root.RemoveAllChildren(ref error);
			AddFolder(root, source, true);
			restore.set_OverwriteMode(ref error, OverwriteMode.OverwriteModeAll);
			restore.set_OriginalLocation(ref error, false);
			restore.set_CustomLocation(ref error, target);
			restore.Save(ref error);
			Assert.Equal(ErrorCode.NO_ERROR, error);
			foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
				Assert.Equal(File.ReadAllText(file), File.ReadAllText(Path.Combine(target, file.TrimStart('/'))));
			Directory.Delete(work, true);
		}

		/// <summary>A backup as Backuper drives it; returns how many files the new archive holds.</summary>
		static int Backup(string setFile, int part)
		{
			BackupClass backup = new BackupClass();
			uint total = 0;
			backup.OnProgress += delegate(uint current, uint count, bool init, string item) { total = count; };
			backup.OnFailedProgress += delegate(int hResult, string item) { Assert.True(false, item); };
			backup.IsCancelled += delegate(out bool cancelled) { cancelled = false; };
			ErrorCode error = ErrorCode.NO_ERROR;
			string archive = null;
			backup.Backup(setFile, BackupType.DIFFERENTIAL, ref archive, ref error);
			Assert.Equal(ErrorCode.NO_ERROR, error);
			Assert.Equal(Path.Combine(Path.GetDirectoryName(setFile), "Docs_" + part + ".zip"), archive);
			using (ZipArchive zip = ZipFile.OpenRead(archive))
				Assert.Equal((int)total, zip.Entries.Count);
			return (int)total;
		}

		/// <summary>The folder as BackupTreeBuilder adds it: one node per name, the last one selected.</summary>
		static void AddFolder(FileSetNode node, string folder, bool isRecovery)
		{
			ErrorCode error = ErrorCode.ERROR_SUCCESS;
			foreach (string name in folder.Split(new char[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries))
			{
				FileSetNode child = null;
				node.GetChild(name, ref child, ref error);
				if (error != ErrorCode.ERROR_SUCCESS)
				{
					node.AddChild(ref child, ref error);
					child.set_Name(ref error, name);
					child.set_Type(ref error, FileSetNodeType.FileSetNodeType_Directory);
					if (isRecovery)
						child.set_IsExplicitlySelected(ref error, true);
				}
				node = child;
			}
			node.set_IsExplicitlySelected(ref error, true);
		}
	}
}
