// Plays the main program's part of the shell integration (saves the Session of a login, registers an
// OverlayObserver with ProtectListsService, protects and unprotects files) and the explorer shell
// extension's: it listens on the overlay pipe that OverlayObserver writes to, prints each command it
// gets, and asks OverlayServer for the lists whose files get overlay icons.
using System;
using System.Collections.Specialized;
using System.Threading;
using SOSLibrary.SosClasses;
using SOSNamedPipes;
using VALSAFEN.ShellIntegration;

namespace OverlayExample
{
	public class Program
	{
		static int Main(string[] args)
		{
			if (args.Length < 2)
			{
				Console.WriteLine("usage: OverlayExample.exe login file...");
				return 2;
			}
			string login = args[0];
			StringCollection files = new StringCollection();
			for (int i = 1; i < args.Length; i++)
				files.Add(args[i]);

			AutoResetEvent printed = new AutoResetEvent(false);
			PipeManager pipe = new PipeManager();
			pipe.PipeName = new OverlayObserver().PipeName;
			PipeManager.Request += delegate(string message)
			{
				Console.WriteLine("got: " + message);
				PrintLists();
				printed.Set();
			};
			pipe.Initialize();

			Session session = new Session();
			session.UserLoggedIn = true;
			session.Login = login;
			session.Save();
			ProtectListsService.Register(new OverlayObserver());
			PrintLists();

			Console.WriteLine("protect {0} file(s) of {1}", files.Count, login);
			ProtectListsService.AddToProtectLists(login, files, new StringCollection());
			if (!printed.WaitOne(10000))
				return 1;
			Console.WriteLine("unprotect {0} file(s) of {1}", files.Count, login);
			ProtectListsService.RemoveFromProtectLists(login, files, new StringCollection());
			return printed.WaitOne(10000) ? 0 : 1;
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
