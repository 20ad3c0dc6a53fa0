/*
 * Tests the asynchronous file copy of VSBackup in a new temporary folder, checking the copied
 * bytes and the order of the events it raises. The constructor hooks all four events into one
 * locked list, and the complete and error handlers also set a shared signal. Each test starts a
 * copy, waits up to ten seconds on that signal, and then compares the list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using VSBackup;
using Xunit;

namespace Tests
{
	public class VSBackupTests : IDisposable
	{
		// The events of one copy job, in order; Complete and Error end the job.
		private readonly List<string> events = new List<string>();
		/// <summary>
		/// Only the complete and error handlers set this, so a test reads events only after the job
		/// has ended.
		/// </summary>
		private readonly ManualResetEvent finished = new ManualResetEvent(false);
		private readonly VSBackup.VSBackup backup = new VSBackup.VSBackup();
		/// <summary>
		/// Each test instance gets its own folder named from a new GUID, and Dispose deletes it
		/// with everything in it.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), "vsbackup" + Guid.NewGuid().ToString("N"));

		public VSBackupTests()
		{
			Directory.CreateDirectory(folder);
			backup.OnCopyStart += delegate(string s, string d) { lock (events) events.Add("start"); };
			backup.OnCopyProgress += delegate(string s, string d, int kb, int sizeKB) { lock (events) events.Add("progress " + sizeKB); };
			backup.OnCopyComplete += delegate(string s, string d, CopyResult r) { lock (events) events.Add("complete " + r); finished.Set(); };
			backup.OnCopyError += delegate(string s, string d, CopyError e, string m) { lock (events) events.Add("error " + e + ": " + m); finished.Set(); };
		}

		public void Dispose()
		{
			Directory.Delete(folder, true);
		}

		private string WriteSource(int size)
		{
			byte[] data = new byte[size];
			// Seeding Random with the size makes the content repeatable for a given size, so 300
			// KB of data is always the same bytes.
			new Random(size).NextBytes(data);
			string source = Path.Combine(folder, "source.bin");
			File.WriteAllBytes(source, data);
			return source;
		}

		[Fact]
		public void CopyFileCopiesAndReportsStartProgressComplete()
		{
			string source = WriteSource(300 * 1024);
			string destination = Path.Combine(folder, "copy.bin");
			backup.CopyFile(source, destination);
			Assert.True(finished.WaitOne(10000));
			// The expected list allows exactly one progress event, whose sizeKB is 300 for 300 ×
			// 1024 bytes.
			Assert.Equal(new[] { "start", "progress 300", "complete Success" }, events.ToArray());
			Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(destination));
		}

		[Fact]
		public void CancelLeavesNoPartialFile()
		{
			string source = WriteSource(1024 * 1024);
			string destination = Path.Combine(folder, "copy.bin");
			// The first chunk's progress holds the copy until the cancel has been given.
			ManualResetEvent progressed = new ManualResetEvent(false), cancelled = new ManualResetEvent(false);
			// This handler is added after the constructor's, so events already holds the progress
			// entry when the copy blocks here.
			backup.OnCopyProgress += delegate { progressed.Set(); cancelled.WaitOne(10000); };
			backup.CopyFile(source, destination);
			Assert.True(progressed.WaitOne(10000));
			backup.CancelCopy();
			cancelled.Set();
			Assert.True(finished.WaitOne(10000));
			// Only one progress entry is expected, so the cancel given while the first chunk's
			// handler waits must end the job before another chunk is reported.
			Assert.Equal(new[] { "start", "progress 1024", "complete Cancelled" }, events.ToArray());
			Assert.False(File.Exists(destination));
		}

		[Fact]
		public void FailedCopyReportsTheError()
		{
			string source = WriteSource(1024);
			// a folder already stands at the destination's name, so the file cannot be written
			string destination = Path.Combine(folder, "taken");
			Directory.CreateDirectory(destination);
			backup.CopyFile(source, destination);
			Assert.True(finished.WaitOne(10000));
			Assert.Equal(new[] { "start", "error General: Copying file " + source + " failed." }, events.ToArray());
		}

		[Fact]
		public void MissingSourceReportsTheError()
		{
			backup.CopyFile(Path.Combine(folder, "missing.bin"), Path.Combine(folder, "copy.bin"));
			Assert.True(finished.WaitOne(10000));
			// A missing source gives only the error, with no start event before it.
			Assert.Equal(new[] { "error IncorrectUsage: File not found. Enter corrent source file name." }, events.ToArray());
		}
	}
}
