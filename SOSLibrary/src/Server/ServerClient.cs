using System;
using System.Collections.Generic;
using System.IO;
using BackupServer;
using LanriVo;
using SOSLibrary.SosClasses;

namespace SOSLibrary
{
	/// <summary>
	/// The connection to the online backup server (stubs/BackupServer): its address is the store
	/// folder that the setting BackupServerPath names, relative to the program folder. Every call
	/// signs in with the account's login and the password kept for it on this client.
	/// </summary>
	internal sealed class ServerClient
	{
		private ServerClient()
		{
		}

		/// <summary>
		/// The server's address.
		/// </summary>
		internal static string Address
		{
			get { return ServerStore.Open().Folder; }
		}

		internal static ServerStore Open()
		{
			return ServerStore.Open();
		}

		internal static ServerStore Open(string address)
		{
			if (address == null || address.Length == 0)
				return ServerStore.Open();
			return new ServerStore(address);
		}

		/// <summary>
		/// Signs the account in with its stored password and takes its id from the server.
		/// Throws UnauthorizedAccessException when the server refuses the login or password.
		/// </summary>
		internal static AccountRecord SignIn(ServerStore store, Account account)
		{
			return SignIn(store, account, Account.GetAccountPassword(account.Login));
		}

		internal static AccountRecord SignIn(ServerStore store, Account account, string password)
		{
			AccountRecord record = store.SignIn(account.Login, password);
			if (record == null)
				throw new UnauthorizedAccessException(string.Format("The server refused the login or password of {0}.", account.Login));
			if (account.id != record.Id)
			{
				account.id = record.Id;
				DBManager.ExecuteNonQuery("UPDATE tbl_account SET id_account = ? WHERE tUserName = ?", record.Id, account.Login);
			}
			return record;
		}

		#region Paths of the stored files

		private static readonly char[] Separators = new char[] { '\\', '/' };

		/// <summary>
		/// The disk of a stored path: "C:" of "C:\a\b.txt", "/" of "/home/a.txt".
		/// </summary>
		internal static string DiskOf(string path)
		{
			if (path.Length >= 2 && path[1] == ':')
				return path.Substring(0, 2);
			if (path.Length > 0 && Array.IndexOf(Separators, path[0]) >= 0)
				return path.Substring(0, 1);
			int end = path.IndexOfAny(Separators);
			return end < 0 ? path : path.Substring(0, end);
		}

		/// <summary>
		/// The part of path below folder ("b\c.txt" of "C:\a\b\c.txt" below "C:\a"), or null when
		/// the path is not below the folder.
		/// </summary>
		internal static string Below(string path, string folder)
		{
			if (!path.StartsWith(folder, StringComparison.Ordinal) || path.Length <= folder.Length)
				return null;
			if (Array.IndexOf(Separators, folder[folder.Length - 1]) >= 0)
				return path.Substring(folder.Length);
			if (Array.IndexOf(Separators, path[folder.Length]) < 0)
				return null;
			return path.Substring(folder.Length + 1);
		}

		/// <summary>
		/// The file name of a stored path.
		/// </summary>
		internal static string NameOf(string path)
		{
			return path.Substring(path.LastIndexOfAny(Separators) + 1);
		}

		/// <summary>
		/// Where a stored file is written under a folder: by its name, or with its original path
		/// below the folder ("C:\a\b.txt" under "D:\r" gives "D:\r\C\a\b.txt").
		/// </summary>
		internal static string Destination(string folder, string path, bool includeOriginalPath)
		{
			if (!includeOriginalPath)
				return Path.Combine(folder, NameOf(path));
			string result = folder;
			foreach (string part in path.Split(Separators))
			{
				if (part.Length > 0)
					result = Path.Combine(result, part.TrimEnd(':'));
			}
			return result;
		}

		#endregion

		/// <summary>
		/// Size in KB as the catalogue keeps it (tSpace); a part of a KB counts as one.
		/// </summary>
		internal static long KB(long bytes)
		{
			return (bytes + 1023) / 1024;
		}
	}
}
