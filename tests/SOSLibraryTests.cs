/*
 * These tests cover the shared database and file store: searching the recovery catalogue,
 * per-login protect lists, the live-protect queue and its export file, and the client version the
 * server publishes. Each test makes a fresh login or a random account id, so rows left by other
 * runs are unlikely to match its queries. StringCollection results are copied to arrays so that
 * Assert.Equal compares them in order.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using SOSLibrary;
using SOSLibrary.SosClasses;
using Xunit;

namespace Tests
{
	public class SOSLibraryTests
	{
		private static string NewLogin()
		{
			// The "N" format gives 32 hex digits with no hyphens, so each call returns a new
			// login.
			return "user" + Guid.NewGuid().ToString("N");
		}

		private static StringCollection List(params string[] items)
		{
			StringCollection list = new StringCollection();
			list.AddRange(items);
			return list;
		}

		[Fact]
		public void RecoveryCatalogueIsSearchedWithLiteralUserText()
		{
			// The inserted rows are never deleted, so a random id keeps rows from earlier runs out
			// of the search results.
			int accountId = new Random().Next(100000, int.MaxValue);
			DateTime date = new DateTime(2021, 3, 4, 10, 0, 0);
			// The second name has an X where the first has an underscore. An unescaped underscore
			// in a LIKE pattern would match it, so it must stay out of the results.
			foreach (string file in new string[] { @"c:\d\my_report.doc", @"c:\d\myXreport.doc", @"c:\d\John's.doc" })
				DBManager.ExecuteNonQuery(
					"INSERT INTO tbl_Recover (id_account, tSysName, tClientFname, nVer, tDateClient, tSpace) VALUES (?, ?, ?, ?, ?, ?)",
					accountId, "PC", file, 1, date, 2);
			Filter filter = new Filter();
			// The filter's last date is one day after the rows' tDateClient, so the rows fall
			// inside it.
			filter.LastDate = date.AddDays(1);

			// "MY_report" must find "my_report" whatever the case, and its underscore must match
			// only a literal underscore. Only the wrapped user text is escaped; the % around it
			// still act as wildcards.
			StringCollection found = RecoverDB.GetFilesForSystemFiltered("PC", accountId, filter, "%" + DBManager.WrapedLike("MY_report") + "%");
			Assert.Equal(new string[] { @"c:\d\my_report.doc" }, Array(found));
			// The apostrophe in the user text must survive the query, and the "%.doc" after it
			// still works as a pattern.
			found = RecoverDB.GetFilesForSystemFiltered("PC", accountId, filter, "%" + DBManager.WrapedLike("john's") + "%.doc");
			Assert.Equal(new string[] { @"c:\d\John's.doc" }, Array(found));

			DataTable versions = RecoverDB.GetFileVersions("PC", @"c:\d\John's.doc", accountId);
			Assert.Equal(date, (DateTime)versions.Rows[0]["tDateClient"]);
			DataTable names = new DataTable();
			names.Columns.Add("filename", typeof(string));
			names.Rows.Add("John's");
			names.Rows.Add("Johns");
			// DataTable.Select quotes literals with ' as well. Here the wrapped "n's" must match
			// "John's" and not "Johns".
			Assert.Single(names.Select(string.Format("filename LIKE '%{0}%'", DBManager.WrapedLike("n's"))));
			// GetDataTable must return a table for each of these four names.
			foreach (string name in new string[] { "tbl_protect", "tbl_dirlist", "tbl_historymaster", "tbl_liveBackupFilesToBeProcessed" })
				Assert.NotNull(DBManager.GetDataTable("SELECT * FROM " + name));
		}

		[Fact]
		public void ProtectListsArePerLoginAndPersisted()
		{
			string login = NewLogin();
			string other = NewLogin();
			CountingObserver observer = new CountingObserver();
			ProtectListsService.Register(observer);
			ProtectListsService.AddToProtectLists(login, List(@"c:\a.txt"), List(@"c:\docs"));
			ProtectListsService.AddToLiveProtectLists(login, List(@"c:\live.txt"), new StringCollection());

			Assert.Equal(new string[] { @"c:\a.txt" }, Array(ProtectListsService.GetProtectFiles(login)));
			Assert.Equal(new string[] { @"c:\docs" }, Array(ProtectListsService.GetProtectFolders(login)));
			Assert.Equal(new string[] { @"c:\live.txt" }, Array(ProtectListsService.GetLiveProtectFiles(login)));
			// A login with nothing added gets an empty list, not the other login's entries.
			Assert.Empty(ProtectListsService.GetProtectFiles(other));
			Assert.True(new Account(login).HasProtectedFiles);

			PrinoVik.ProtectManager protect = new PrinoVik.ProtectManager();
			PrinoVik.ProtectManager live = new PrinoVik.ProtectManager();
			ProtectListsService.LoadToManager(login, protect, live);
			// The file is not in the list, but it sits under the protected folder c:\docs, so the
			// manager reports it as protected.
			Assert.True(protect.IsProtectFile(@"c:\docs\x.doc"));
			Assert.True(live.IsProtectFile(@"c:\live.txt"));
			protect.AddProtectFile(@"c:\b.txt");
			// Saving writes the managers' contents back. The new file follows the existing one,
			// and the folder list is unchanged.
			ProtectListsService.SaveProtectLists(login, protect, live);
			Assert.Equal(new string[] { @"c:\a.txt", @"c:\b.txt" }, Array(ProtectListsService.GetProtectFiles(login)));
			Assert.Equal(new string[] { @"c:\docs" }, Array(ProtectListsService.GetProtectFolders(login)));
			ProtectListsService.RemoveFromProtectLists(login, List(@"c:\b.txt"), new StringCollection());

			ProtectListsService.RemoveFromProtectLists(login, List(@"c:\a.txt"), List(@"c:\docs"));
			Assert.Empty(ProtectListsService.GetProtectFiles(login));
			Assert.Empty(ProtectListsService.GetProtectFolders(login));
			// RemoveFromProtectLists leaves the live list alone, so c:\live.txt is still there.
			Assert.Single(ProtectListsService.GetLiveProtectFiles(login));
			// Five calls change the lists: the two adds, the save and the two removes. Each must
			// send UPDATE_CACHE once, while the reads and LoadToManager send none.
			Assert.Equal(5, observer.Count);
		}

		[Fact]
		public void PathsReachTheListsAndTheLiveQueueInBackslashForm()
		{
			string login = NewLogin();
			// Path.Combine uses the platform's separator, for example "x/sub/a.pdf" on Unix. The
			// assertions below expect the backslash form everywhere.
			string folder = Path.Combine("x", "sub"), file = Path.Combine(folder, "a.pdf");
			ProtectListsService.AddToProtectLists(login, List(file), List(folder));
			ProtectListsService.AddToLiveProtectLists(login, List(file), new StringCollection());
			LiveProtect.WriteFileIntoLiveBackup(file, login);
			LiveProtect.ExportDataFromtbl_liveBackupFilesToBeProcessed(login);

			Assert.Equal(new string[] { @"x\sub\a.pdf" }, Array(ProtectListsService.GetProtectFiles(login)));
			Assert.Equal(new string[] { @"x\sub" }, Array(ProtectListsService.GetProtectFolders(login)));
			Assert.Equal(new string[] { @"x\sub\a.pdf" }, Array(ProtectListsService.GetLiveProtectFiles(login)));
			// The export file holds the queued path in backslash form as well.
			Assert.Equal(new string[] { @"x\sub\a.pdf" }, File.ReadAllLines(LiveProtect.GetExportFileName(login)));
			File.Delete(LiveProtect.GetExportFileName(login));
		}

		[Fact]
		public void LiveProtectQueueIsExportedForTheUploadAgent()
		{
			string login = NewLogin();
			LiveProtect.WriteFileIntoLiveBackup(@"c:\a.txt", login);
			// The same path is queued twice, once by login and once by Account. The export expects
			// it only once.
			LiveProtect.WriteFileIntoLiveBackup(@"c:\a.txt", new Account(login));
			LiveProtect.WriteFileIntoLiveBackup(@"c:\b.txt", login);
			LiveProtect.ExportDataFromtbl_liveBackupFilesToBeProcessed(login);
			LiveProtect.WriteFileIntoLiveBackup(@"c:\c.txt", login);
			// The second export must add c:\c.txt to the file written by the first one, not
			// replace it.
			LiveProtect.ExportDataFromtbl_liveBackupFilesToBeProcessed(login);

			string exportFile = LiveProtect.GetExportFileName(login);
			Assert.Equal(new string[] { @"c:\a.txt", @"c:\b.txt", @"c:\c.txt" }, File.ReadAllLines(exportFile));
			// Exporting empties the queue rows of this login.
			Assert.Equal(0, DBManager.GetDataTable("SELECT * FROM tbl_liveBackupFilesToBeProcessed WHERE tUserName = ?", login).Rows.Count);
			File.Delete(exportFile);
		}

		[Fact]
		public void AutoUpdaterFindsTheNewerVersionThatTheServerPublishes()
		{
			string published = Path.Combine(BackupServer.ServerStore.Open().Folder, "ClientVersion.txt");
			// With no ClientVersion.txt in the store folder, there is no newer version.
			Assert.Null(AutoUpdateManager.GetNewerVersion(new Version(1, 0)));
			File.WriteAllText(published, "2.1.0.0");
			try
			{
				Assert.Equal(new Version(2, 1, 0, 0), AutoUpdateManager.GetNewerVersion(new Version(1, 0)));
				// A published version equal to the current one is not newer, so the result is
				// null.
				Assert.Null(AutoUpdateManager.GetNewerVersion(new Version(2, 1, 0, 0)));
			}
			finally
			{
				// The file is deleted in finally so that later runs see no published version.
				File.Delete(published);
			}
		}

		private class CountingObserver : IOverlayObserver
		{
			public int Count;

			public void Notify(OverlayMessage message)
			{
				// Every other message is ignored.
				if (message == OverlayMessage.UPDATE_CACHE)
					Count++;
			}
		}

		private static string[] Array(StringCollection list)
		{
			string[] result = new string[list.Count];
			// CopyTo keeps the collection's order, which the ordered assertions depend on.
			list.CopyTo(result, 0);
			return result;
		}
	}
}
