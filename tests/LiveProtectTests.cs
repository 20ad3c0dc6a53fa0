/*
 * Tests the live-protect pieces: the watcher refresh against the live-protect list, the engine's
 * temp-file skipping with and without a running agent, the watcher's handling of a deleted and
 * rewritten file, and the overlay notice sent over a named pipe. xUnit builds a new instance for
 * each test, so every test gets its own temp folder and its own login. The login is put into the
 * static EvriTro.Program.Login and is also used to filter the queue table. Dispose removes the
 * folder and anything the tests left in it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using EvriTro;
using SOSLibrary;
using SOSLibrary.SosClasses;
using SOSNamedPipes;
using VALSAFEN.ShellIntegration;
using Xunit;

namespace Tests
{
	public class LiveProtectTests : IDisposable
	{
		// A folder with capitals: a watcher path that was lowercased would not exist here.
		private readonly string folder = Path.Combine(Path.GetTempPath(), "LiveProtect" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// A unique login keeps this test's rows in tbl_liveBackupFilesToBeProcessed apart from
		/// other runs, since Queued filters on it.
		/// </summary>
		private readonly string login = "live" + Guid.NewGuid().ToString("N");

		public LiveProtectTests()
		{
			Directory.CreateDirectory(folder);
			// Program.Login is static and shared by the whole process, so each test sets its own
			// value before it does anything else.
			EvriTro.Program.Login = login;
		}

		public void Dispose()
		{
			// The delete is recursive, so the files that NewFile and the engine wrote go too.
			Directory.Delete(folder, true);
		}

		private string NewFile(string name)
		{
			string path = Path.Combine(folder, name);
			File.WriteAllText(path, name);
			return path;
		}

		private static StringCollection List(params string[] items)
		{
			StringCollection list = new StringCollection();
			list.AddRange(items);
			return list;
		}

		private static List<string> Watched(SOSFileWatcher watcher)
		{
			List<string> keys = new List<string>();
			foreach (string key in watcher.GetWatchFileList.Keys)
				keys.Add(key);
			// Ordinal sorting makes the comparison independent of the table's key order; "A.txt"
			// sorts before "b.txt" because 'A' is 65 and 'b' is 98.
			keys.Sort(StringComparer.Ordinal);
			return keys;
		}

		private List<string> Queued()
		{
			List<string> files = new List<string>();
			// An empty result means nothing was queued for this test's login.
			foreach (DataRow row in DBManager.GetDataTable("SELECT tFileName FROM tbl_liveBackupFilesToBeProcessed WHERE tUserName = ?", login).Rows)
				files.Add((string)row["tFileName"]);
			return files;
		}

		[Fact]
		public void RefreshWatchesNewListEntriesAndDropsRemovedOnes()
		{
			string a = NewFile("A.txt"), b = NewFile("b.txt"), c = NewFile("c.txt");
			SOSFileWatcher watcher = new SOSFileWatcher();
			try
			{
				ProtectListsService.AddToLiveProtectLists(login, List(a, b), new StringCollection());
				// b is watched under its native spelling and c under a name that is not on the
				// list, so the refresh has both a spelling to replace and an entry to drop.
				watcher.WatchFile(b);
				watcher.WatchFile(c);

				FileWatcherManager manager = new FileWatcherManager(watcher);
				manager.RefreshProtect();
				// the list's backslash form is watched, the other spelling of b is dropped
				a = a.Replace(Path.DirectorySeparatorChar, '\\');
				b = b.Replace(Path.DirectorySeparatorChar, '\\');
				Assert.Equal(new List<string> { a, b }, Watched(watcher));

				// The removal uses a's backslash form, the form in which the list holds it.
				ProtectListsService.RemoveFromLiveProtectLists(login, List(a), new StringCollection());
				manager.RefreshProtect();
				Assert.Equal(new List<string> { b }, Watched(watcher));
			}
			finally
			{
				watcher.ClearWatchFileList();
			}
		}

		[Fact]
		public void EngineSkipsTempFilesAndQueuesChangesWhileTheAgentRuns()
		{
			string doc = NewFile("Report.doc"), later = NewFile("later.txt");
			ProtectEngine engine = new ProtectEngine();

			// Something that runs as "mono …/sosuploadagent.exe" is an agent to the check.
			string agentFile = NewFile("sosuploadagent.exe");
			// exec -a sets the process name to "mono", and tail -f keeps the process alive with
			// the agent file's path as its argument until Kill.
			Process agent = Process.Start("bash", "-c \"exec -a mono tail -f '" + agentFile + "'\"");
			try
			{
				for (int i = 0; i < 50 && !SosUploadAgentProcess.SosUploadAgentIsRuning; i++)
					Thread.Sleep(100);
				Assert.True(SosUploadAgentProcess.SosUploadAgentIsRuning);

				engine.WriteFileAndStartLiveProtect(Path.Combine(folder, "x.tmp"));
				engine.WriteFileAndStartLiveProtect(Path.Combine(folder, "~$Report.doc"));
				engine.WriteFileAndStartLiveProtect(doc);
				// None of the three names reaches the table: the two temp names are skipped, and
				// Report.doc is held and turns up later in the export file.
				Assert.Empty(Queued());
			}
			finally
			{
				agent.Kill();
				agent.WaitForExit(5000);
			}

			// No agent: the change is written, with the held file but not the temp files, before the
			// agent is started. The test host has no agent beside it, so the start fails here;
			// ScheduleTests runs the hand-off through LiveProtect.exe.
			for (int i = 0; i < 100 && SosUploadAgentProcess.SosUploadAgentIsRuning; i++)
				Thread.Sleep(100);
			Assert.Throws<System.ComponentModel.Win32Exception>(delegate { engine.WriteFileAndStartLiveProtect(later); });
			Assert.Empty(Queued());
			string export = LiveProtect.GetExportFileName(login);
			// The export holds later first, then the held Report.doc, each in backslash form; the
			// trailing newline gives the empty last element after Split.
			Assert.Equal(new string[] { later.Replace(Path.DirectorySeparatorChar, '\\'), doc.Replace(Path.DirectorySeparatorChar, '\\'), "" }, File.ReadAllText(export).Split('\n'));
			// Deleting the export keeps it from showing up in a later run for a reused path.
			File.Delete(export);
		}

		[Fact]
		public void OfficeFileDeletedAndWrittenAgainStaysProtected()
		{
			string letter = NewFile("Letter.docx");
			SOSFileWatcher watcher = new SOSFileWatcher();
			watcher.ChangeSpan = 300;
			AutoResetEvent modified = new AutoResetEvent(false), removed = new AutoResetEvent(false);
			// Both handlers compare with the letter's path, so events for other files never set
			// the waits.
			watcher.FileModified += delegate(FileModifiedEventArgs e) { if (e.fileName == letter) modified.Set(); };
			watcher.FileRemoved += delegate(FileRemovedEventArgs e) { if (e.fileName == letter) removed.Set(); };
			try
			{
				watcher.WatchFile(letter);
				File.Delete(letter);
				File.WriteAllText(letter, "saved");
				Assert.True(modified.WaitOne(5000));
				// A delete followed at once by a write counts as a modification: no removal
				// arrives within 1 s, and the file stays watched.
				Assert.False(removed.WaitOne(1000));
				Assert.Contains(letter, Watched(watcher));

				File.Delete(letter);
				// A delete on its own is reported as a removal, and the file leaves the watch
				// list.
				Assert.True(removed.WaitOne(5000));
				Assert.Empty(Watched(watcher));
			}
			finally
			{
				watcher.ClearWatchFileList();
			}
		}

		[Fact]
		public void OverlayObserverSendsTheCommandOverThePipe()
		{
			// A fresh braced GUID as the pipe name keeps this pipe apart from any other pipe open
			// on the machine.
			string pipeName = "{" + Guid.NewGuid() + "}";
			List<string> got = new List<string>();
			AutoResetEvent arrived = new AutoResetEvent(false);
			// got is locked both here and at the assertion, because the handler may run on a
			// different thread from the test.
			PipeManager.RequestHandler handler = delegate(string message) { lock (got) got.Add(message); arrived.Set(); };
			PipeManager.Request += handler;
			try
			{
				PipeManager pipe = new PipeManager();
				pipe.PipeName = pipeName;
				pipe.Initialize();

				// The expected message is the path, a bar, and the numeric ushort value of the
				// enum.
				new OverlayObserver(pipeName).Notify(@"c:\docs\a.txt", OverlayMessage.UPDATE_CACHE);
				Assert.True(arrived.WaitOne(5000));
				lock (got)
					Assert.Equal(new List<string> { @"c:\docs\a.txt|" + (ushort)OverlayMessage.UPDATE_CACHE }, got);
			}
			finally
			{
				// Request is a static event, so the handler is removed here to stop it from
				// collecting messages that later tests send.
				PipeManager.Request -= handler;
			}
		}
	}
}
