using System.Collections.Specialized;
using LanriVo;

namespace SOSLibrary.SosClasses
{
	/// <summary>
	/// Protection from the explorer's context menu, for the login that last signed in here.
	/// </summary>
	public sealed class RightClick
	{
		private RightClick()
		{
		}

		/// <summary>
		/// Adds the paths to the protect lists; false when no login has signed in on this client.
		/// </summary>
		public static bool Protect(StringCollection folders, StringCollection files)
		{
			string login = Config.LastLogin;
			if (login == null || login.Length == 0)
				return false;
			ProtectListsService.AddToProtectLists(login, files, folders);
			return true;
		}

		/// <summary>
		/// The protected files, then folders, of that login, separated by '|' ("" when none).
		/// </summary>
		public static string GetProtectedFilesList()
		{
			string login = Config.LastLogin;
			if (login == null || login.Length == 0)
				return string.Empty;
			StringCollection all = ProtectListsService.GetProtectFiles(login);
			foreach (string folder in ProtectListsService.GetProtectFolders(login))
				all.Add(folder);
			string[] list = new string[all.Count];
			all.CopyTo(list, 0);
			return string.Join("|", list);
		}
	}
}
