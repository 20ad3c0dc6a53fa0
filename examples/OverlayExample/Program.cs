// Plays the explorer shell extension: it listens on the overlay pipe that OverlayObserver writes to,
// prints each command it gets, and asks OverlayServer for the lists whose files get overlay icons.
using System;
using System.Threading;
using SOSNamedPipes;
using VALSAFEN.ShellIntegration;

namespace OverlayExample
{
	public class Program
	{
		static int Main(string[] args)
		{
			int seconds = args.Length > 0 ? int.Parse(args[0]) : 60;

			PipeManager pipe = new PipeManager();
			pipe.PipeName = new OverlayObserver().PipeName;
			PipeManager.Request += delegate(string message)
			{
				Console.WriteLine("got: " + message);
				PrintLists();
			};
			pipe.Initialize();
			Console.WriteLine("listening on the overlay pipe for {0} s", seconds);

			PrintLists();
			Thread.Sleep(seconds * 1000);
			return 0;
		}

		static void PrintLists()
		{
			OverlayServer server = new OverlayServer();
			string[] list;
			Print("protected", server.GetProtectedFilesAndFolders(out list), list);
			Print("live-protected", server.GetLiveProtectedFilesAndFolders(out list), list);
		}

		static void Print(string name, bool ok, string[] list)
		{
			if (list == null)
			{
				Console.WriteLine("{0}: {1}", name, ok ? "no user signed in" : "error");
				return;
			}
			Console.WriteLine("{0}: {1} item(s)", name, list.Length);
			foreach (string item in list)
				Console.WriteLine("  " + item);
		}
	}
}
