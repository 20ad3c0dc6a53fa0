using System;
using System.Collections.Specialized;
using System.Data;
using SOSLibrary;
using SOSLibrary.SosClasses;
using Xunit;

namespace Tests
{
	public class SOSLibraryTests
	{
		private static string NewLogin()
		{
			return "user" + Guid.NewGuid().ToString("N");
		}

		private static StringCollection List(params string[] items)
		{
			StringCollection list = new StringCollection();
			list.AddRange(items);
			return list;
		}

		[Fact]
		public void DatabaseIsCreatedAndQueriedWithPositionalParameters()
		{
			Assert.True(DBFileManager.CheckExistDBFile());
			string login = NewLogin();
			DateTime date = new DateTime(2020, 5, 10, 13, 0, 0);
			Assert.Equal(1, DBManager.ExecuteNonQuery(
				"INSERT INTO tbl_Recover (id_account, tUserName, tSysName, tClientFname, tVlistpk, tDeltapk, nVer, tDateClient, tSpace) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)",
				7, login, "PC", @"c:\docs\report.doc", "v1", "d1", 2, date, 3));

			DataTable table = DBManager.GetDataTable(
				"SELECT count(*) as count_versions FROM tbl_Recover WHERE tSysName=? AND tClientFname=? AND tUserName =?",
				"PC", @"c:\docs\report.doc", login);
			Assert.Equal(1, (int)table.Rows[0]["count_versions"]);

			table = DBManager.GetDataTable(
				"select nVer, tDateClient, tSpace from tbl_Recover where id_account = ? and tDateClient <= ? and tClientFname like ?",
				7, date.AddDays(1), "%report%");
			Assert.Equal(2, (int)table.Rows[0]["nVer"]);
			Assert.Equal(date, (DateTime)table.Rows[0]["tDateClient"]);
			Assert.Equal(3, (int)table.Rows[0]["tSpace"]);

			Assert.Null(DBManager.GetDataTable("SELECT * FROM no_such_table"));
			foreach (string name in new string[] { "tbl_protect", "tbl_dirlist", "tbl_historymaster", "tbl_liveBackupFilesToBeProcessed" })
				Assert.NotNull(DBManager.GetDataTable("SELECT * FROM " + name));
		}

		[Fact]
		public void ProtectListsArePerLoginAndPersisted()
		{
			string login = NewLogin();
			string other = NewLogin();
			ProtectListsService.AddToProtectLists(login, List(@"c:\a.txt"), List(@"c:\docs"));
			ProtectListsService.AddToLiveProtectLists(login, List(@"c:\live.txt"), new StringCollection());

			Assert.Equal(new string[] { @"c:\a.txt" }, Array(ProtectListsService.GetProtectFiles(login)));
			Assert.Equal(new string[] { @"c:\docs" }, Array(ProtectListsService.GetProtectFolders(login)));
			Assert.Equal(new string[] { @"c:\live.txt" }, Array(ProtectListsService.GetLiveProtectFiles(login)));
			Assert.Empty(ProtectListsService.GetProtectFiles(other));
			Assert.True(new Account(login).HasProtectedFiles);

			ProtectListsService.RemoveFromProtectLists(login, List(@"c:\a.txt"), List(@"c:\docs"));
			Assert.Empty(ProtectListsService.GetProtectFiles(login));
			Assert.Empty(ProtectListsService.GetProtectFolders(login));
			Assert.Single(ProtectListsService.GetLiveProtectFiles(login));
		}

		[Fact]
		public void AccountSettingsAreSavedPerLogin()
		{
			string login = NewLogin();
			Account account = new Account(login, "secret");
			Assert.Equal(0, account.id);
			Assert.True(account.IsFirstLaunchBackupWizard);
			account.EmailAddress = "a@b.c";
			account.EmailReport = true;
			account.FileTypeFilter = FilterType.ExclusionFilter;
			account.IsFirstLaunchBackupWizard = false;
			account.Save();

			Account read = new Account(login);
			Assert.Equal("a@b.c", read.EmailAddress);
			Assert.True(read.EmailReport);
			Assert.Equal(FilterType.ExclusionFilter, read.FileTypeFilter);
			Assert.False(read.IsFirstLaunchBackupWizard);
			Assert.Equal("secret", Account.GetAccountPassword(login));
			Assert.Equal("", Account.GetAccountPassword(NewLogin()));
		}

		private static string[] Array(StringCollection list)
		{
			string[] result = new string[list.Count];
			list.CopyTo(result, 0);
			return result;
		}
	}
}
