/*
 * Copies one file through VSBackup and turns its callbacks into an exit code: 2 for wrong usage, 0
 * when the copy completes with any result other than Cancelled, and 1 otherwise.
 */
using System;
using System.Threading;
using VSBackup;

namespace VSBackupExample
{
	/// <summary>
	/// A program that calls VSBackup: copies one file (source, destination) and prints the events.
	/// </summary>
	class Program
	{
		static int Main(string[] args)
		{
			if (args.Length != 2)
			{
				Console.WriteLine("usage: VSBackupExample.exe source destination");
				return 2;
			}

			// Set by the complete handler or the error handler; Main waits on it after CopyFile,
			// so it returns only once one of them has run.
			ManualResetEvent finished = new ManualResetEvent(false);
			bool copied = false;
			VSBackup.VSBackup backup = new VSBackup.VSBackup();
			backup.OnCopyStart += delegate(string source, string destination)
			{
				Console.WriteLine("start: {0} -> {1}", source, destination);
			};
			backup.OnCopyProgress += delegate(string source, string destination, int transferredKB, int fileSizeKB)
			{
				Console.WriteLine("progress: {0} of {1} KB", transferredKB, fileSizeKB);
			};
			backup.OnCopyComplete += delegate(string source, string destination, CopyResult result)
			{
				Console.WriteLine("complete: {0}", result);
				// The error handler leaves copied false, so an error also gives exit code 1.
				copied = result != CopyResult.Cancelled;
				finished.Set();
			};
			backup.OnCopyError += delegate(string source, string destination, CopyError errorCode, string message)
			{
				Console.WriteLine("error: {0}: {1}", errorCode, message);
				finished.Set();
			};

			backup.CopyFile(args[0], args[1]);
			finished.WaitOne();
			return copied ? 0 : 1;
		}
	}
}
