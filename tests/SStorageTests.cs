using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SStorageLib;
using Xunit;

namespace Tests
{
	public class SStorageTests : IClassFixture<SStorageTests.MainWindow>
	{
		/// <summary>
		/// One main window for the rule tests (never shown, so its closing never ends the process).
		/// </summary>
		public class MainWindow : IDisposable
		{
			public fmMain Form = new fmMain();

			public object Call(string method, params object[] args)
			{
				return typeof(fmMain).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, args);
			}

			public T Field<T>(string name)
			{
				return (T)typeof(fmMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
			}

			public void Dispose()
			{
				// the window listens to the refresh service's static event: take it off again
				typeof(SOSLibrary.RecoveryInfo.LoadRecoveryDataService).GetEvent("RefreshFinish").RemoveEventHandler(null,
					Delegate.CreateDelegate(typeof(EventHandler), Form, "LoadRecoveryDataService_Finish"));
				SOSLibrary.SosClasses.Proxy.ParentForm = null;
				Form.Dispose();
			}
		}

		private readonly MainWindow main;

		public SStorageTests(MainWindow main)
		{
			this.main = main;
		}

		[Fact]
		public void SizesOfGlobal()
		{
			Global.nfi = System.Globalization.NumberFormatInfo.InvariantInfo;
			Assert.Equal("1023 bytes", Global.GetSize(1023));
			Assert.Equal("1 Kb", Global.GetSize(2047));
			Assert.Equal("999 Kb", Global.GetSize(1023999));
			Assert.Equal("0.98 Mb", Global.GetSize(1024000));
			Assert.EndsWith(" Gb", Global.GetSize(1048576000L * 2));

			// folder sizes are in Kb, each file truncated on its own
			string dir = NewFolder();
			File.WriteAllBytes(Path.Combine(dir, "a"), new byte[600]);
			File.WriteAllBytes(Path.Combine(dir, "b"), new byte[600]);
			File.WriteAllBytes(Path.Combine(dir, "c"), new byte[600]);
			Assert.Equal(0, Global.GetDirectorySize(new DirectoryInfo(dir), 0));
			Directory.CreateDirectory(Path.Combine(dir, "sub"));
			File.WriteAllBytes(Path.Combine(dir, "sub", "d"), new byte[2048]);
			Assert.Equal(2, Global.GetDirectorySize(new DirectoryInfo(dir), 0));
			Directory.Delete(dir, true);
		}

		[Fact]
		public void StoredFilesTreeGivesPathsComputerAndRestoreList()
		{
			TreeNode pc = new TreeNode("PC1");
			pc.ImageIndex = 0;
			TreeNode disk = new TreeNode("C");
			disk.ImageIndex = 1;
			disk.Tag = "C";
			TreeNode docs = new TreeNode("Docs");
			docs.ImageIndex = 2;
			docs.Tag = "C\\Docs";
			pc.Nodes.Add(disk);
			disk.Nodes.Add(docs);
			Assert.Equal("[PC1] C\\Docs\\", main.Call("GetResultPath", docs, ""));
			Assert.Equal("PC1", main.Call("GetComputerName", docs));

			// a selected file row stands for its version: "VlistPK|VersionNumber"
			ListView list = new ListView();
			list.CreateControl();
			ListViewItem row = new ListViewItem();
			row.ImageIndex = 3;
			SOSLibrary.SosClasses.FileVersion version = new SOSLibrary.SosClasses.FileVersion();
			version.VlistPK = "17";
			version.VersionNumber = 2;
			row.Tag = version;
			list.Items.Add(row);
			row.Selected = true;
			Assert.Equal(new string[] { "17|2" }, Global.GetSelectedFiles("PC1", list).Cast<string>().ToArray());

			// a double-clicked file row (3: a file with no icon of its own) is not opened as a folder
			ListView files = main.Field<ListView>("lvFiles");
			// the list keeps a selection only once it has a handle
			Assert.NotEqual(IntPtr.Zero, files.Handle);
			list.Items.Remove(row);
			files.Items.Add(row);
			row.Selected = true;
			main.Call("lvFiles_DoubleClick", files, EventArgs.Empty);
			Assert.Same(row, files.SelectedItems[0]);
			files.Items.Clear();
		}

		[Fact]
		public void LocalFilesOfATypeAreFoundByTheirExtension()
		{
			string dir = NewFolder();
			File.WriteAllBytes(Path.Combine(dir, "report.doc"), new byte[2047]);
			File.WriteAllBytes(Path.Combine(dir, "notes.txt"), new byte[10]);
			File.WriteAllBytes(Path.Combine(dir, "README"), new byte[10]);
			Directory.CreateDirectory(Path.Combine(dir, "sub"));
			File.WriteAllBytes(Path.Combine(dir, "sub", "sheet.xls"), new byte[5000]);

			// the search runs while the button reads Stop
			main.Field<Button>("btnSearchFiles").Text = "Stop";
			ListView found = main.Field<ListView>("lvSearchedFiles");
			found.Items.Clear();
			main.Call("GetListOfFilesByExtension", new DirectoryInfo(dir), ".docx, *.xls");

			string[] names = found.Items.Cast<ListViewItem>().Select(i => Path.GetFileName(i.SubItems[1].Text)).OrderBy(n => n).ToArray();
			Assert.Equal(new string[] { "report.doc", "sheet.xls" }, names);
			ListViewItem doc = found.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text.EndsWith("report.doc"));
			Assert.Equal("1", doc.SubItems[2].Text);
			Assert.Equal(DateTime.Now.ToString("dd.MM.yyyy"), doc.SubItems[4].Text);
			Directory.Delete(dir, true);
		}

		[Fact]
		public void TaskGroupsMoveTheGroupsBelowThem()
		{
			XPExplorerBar.Expando online = main.Field<XPExplorerBar.Expando>("gbOnline");
			XPExplorerBar.Expando other = main.Field<XPExplorerBar.Expando>("gbOther");
			XPExplorerBar.Expando details = main.Field<XPExplorerBar.Expando>("gbDetails");
			int otherTop = other.Top, detailsTop = details.Top;

			online.Collapsed = true;
			Assert.Equal(otherTop - 142, other.Top);
			Assert.Equal(detailsTop - 142, details.Top);
			other.Collapsed = true;
			Assert.Equal(detailsTop - 142 - 105, details.Top);

			other.Collapsed = false;
			online.Collapsed = false;
			Assert.Equal(otherTop, other.Top);
			Assert.Equal(detailsTop, details.Top);
		}

		/// <summary>
		/// Files and a folder dropped on the list of tab "Drag and drop" (the list's own DragDrop event with a
		/// FileDrop) join the account's protect lists, each as a file or a folder, and show in the list.
		/// </summary>
		[Fact]
		public void DroppedFilesAndFolderJoinTheProtectLists()
		{
			SOSLibrary.SosClasses.DBFileManager.CheckExistDBFile();
			string login = "drop" + Guid.NewGuid().ToString("N").Substring(0, 10);
			Assert.Equal(SOSLibrary.WSUserServices.ReturnCode.Ok, new SOSLibrary.WSUserServices.UserService().CreateAccount("Drop", login, "secret", "drop@example.com"));
			string error;
			Assert.Equal(SOSLibrary.SosClasses.AuthenticationResult.Authenticated, new SOSLibrary.SosClasses.Proxy().AuthenticationUser(login, "secret", null, out error));
			SOSLibrary.SosClasses.Proxy proxy = Global.Proxy;
			SOSLibrary.Account account = Global._Account;
			Global.Proxy = new SOSLibrary.SosClasses.Proxy();
			Global._Account = new SOSLibrary.Account(login, "secret");

			string dir = NewFolder();
			string file = Path.Combine(dir, "report.doc");
			File.WriteAllBytes(file, new byte[3000]);
			string folder = Path.Combine(dir, "photos");
			Directory.CreateDirectory(folder);
			File.WriteAllBytes(Path.Combine(folder, "a.jpg"), new byte[4096]);
			ListView list = main.Field<ListView>("lvBackFiles");
			list.Items.Clear();
			try
			{
				DataObject data = new DataObject(DataFormats.FileDrop, new string[] { file, folder });
				typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list,
					new object[] { new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });

				Assert.Equal(new string[] { file.Replace(Path.DirectorySeparatorChar, '\\') }, SOSLibrary.SosClasses.ProtectListsService.GetProtectFiles(login).Cast<string>().ToArray());
				Assert.Equal(new string[] { folder.Replace(Path.DirectorySeparatorChar, '\\') }, SOSLibrary.SosClasses.ProtectListsService.GetProtectFolders(login).Cast<string>().ToArray());
				// a file row has image 1 and its size, a folder row image 0 and its size in whole Kb
				Assert.Equal(new string[] { "1 " + file + " 2 Kb", "0 " + folder + " 4 Kb" },
					list.Items.Cast<ListViewItem>().Select(i => i.ImageIndex + " " + i.SubItems[1].Text + " " + i.SubItems[2].Text).ToArray());
			}
			finally
			{
				list.Items.Clear();
				Global.Proxy = proxy;
				Global._Account = account;
				Directory.Delete(dir, true);
			}
		}

		/// <summary>
		/// The size of a folder under protection (tab "Select folders") with a link back to itself inside,
		/// as /proc/self/root leads back to "/": the link is not walked, the sum ends and counts each file once.
		/// </summary>
		[Fact]
		public void FolderSizeEndsAtALinkBackToTheFolder()
		{
			string dir = NewFolder();
			File.WriteAllBytes(Path.Combine(dir, "a"), new byte[100]);
			Directory.CreateDirectory(Path.Combine(dir, "sub"));
			File.WriteAllBytes(Path.Combine(dir, "sub", "b"), new byte[50]);
			Process.Start("ln", "-s \"" + dir + "\" \"" + Path.Combine(dir, "sub", "loop") + "\"").WaitForExit();
			System.Collections.Specialized.StringCollection dirs = new System.Collections.Specialized.StringCollection();
			dirs.Add(dir);

			long size = -1;
			Thread calc = new Thread(delegate() { size = new PrinoVik.FSProviders.FSCacheProcess().Calc(dirs, new System.Collections.Specialized.StringCollection()); });
			calc.Start();
			Assert.True(calc.Join(30000));
			Assert.Equal(150, size);
			File.Delete(Path.Combine(dir, "sub", "loop"));
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// The new-account dialog refuses at Create what the login dialog refuses, with the same message naming
		/// the field, and does not ask the server; a password that the login dialog takes makes the account.
		/// </summary>
		[Fact]
		public void NewAccountDialogRefusesWhatTheLoginDialogRefuses()
		{
			string login = "new" + Guid.NewGuid().ToString("N").Substring(0, 10);
			SOSLibrary.SosClasses.DBFileManager.CheckExistDBFile();
			SOSLibrary.SosClasses.Proxy proxy = Global.Proxy;
			Global.Proxy = new SOSLibrary.SosClasses.Proxy();
			Login signIn = new Login();
			CreateNewAccount dialog = new CreateNewAccount();
			signIn.Show();
			dialog.Show();
			int boxes = 0;
			System.Windows.Forms.Timer close = new System.Windows.Forms.Timer();
			close.Interval = 200;
			close.Tick += delegate
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
				{
					boxes++;
					form.Close();
				}
			};
			close.Start();
			MethodInfo create = typeof(CreateNewAccount).GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic);
			try
			{
				Field<Control>(signIn, "cmbLogin").Text = login;
				Field<Control>(dialog, "txtLogin").Text = login;
				Field<Control>(dialog, "txtEmail").Text = "carol@example.com";
				Field<Control>(signIn, "txtPassword").Text = "pw-carol9";
				Field<Control>(dialog, "txtPassword").Text = "pw-carol9";
				string refused = Field<NordaRix.ValidatorControls.IValidated>(signIn, "txtPassword").GetError();
				Assert.Equal("Password must not contain the characters -." + Environment.NewLine, refused);
				Assert.Equal(refused, Field<NordaRix.ValidatorControls.IValidated>(dialog, "txtPassword").GetError());
				create.Invoke(dialog, new object[] { null, EventArgs.Empty });
				Assert.Equal(1, boxes);
				Assert.Null(dialog.GetNewAccount);
				Assert.Null(BackupServer.ServerStore.Open().SignIn(login, "pw-carol9"));

				Field<Control>(dialog, "txtPassword").Text = "pwcarol9";
				create.Invoke(dialog, new object[] { null, EventArgs.Empty });
				Assert.Equal(1, boxes);
				Assert.Equal(login, dialog.GetNewAccount.Login);
				Assert.NotNull(BackupServer.ServerStore.Open().SignIn(login, "pwcarol9"));
			}
			finally
			{
				close.Stop();
				Global.Proxy = proxy;
				dialog.Dispose();
				signIn.Dispose();
				BackupServer.ServerStore.Open().DeleteAccount(login, "pwcarol9");
			}
		}

		/// <summary>A private field of a form or control.</summary>
		internal static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		private static string NewFolder()
		{
			string dir = Path.Combine(Path.GetTempPath(), "sstorage" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		/// <summary>
		/// SStorage.exe's own start (Main → fmMain.ApplicationStart → main window → Login) runs up to
		/// the login dialog, which then waits for the user; the program is ended by the test.
		/// </summary>
		[Fact]
		public void ProgramStartsUpToTheLoginDialog()
		{
			string bin = Path.GetDirectoryName(typeof(SStorageLib.fmMain).Assembly.Location);
			string logs = Path.Combine(bin, "Logs");
			DateTime started = DateTime.Now.AddSeconds(-1);

			ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "SStorage.exe") + "\"");
			psi.UseShellExecute = false;
			psi.WorkingDirectory = bin;
			psi.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (Process program = Process.Start(psi))
			{
				try
				{
					string log = null;
					for (int i = 0; i < 120 && log == null && !program.HasExited; i++)
					{
						Thread.Sleep(500);
						log = LoginShownIn(logs, started);
					}
					Assert.NotNull(log);
					Assert.Contains(".Net Framework call SStorage Main()", log);
					// the dialog waits for the user: the program is still running a moment later
					Thread.Sleep(2000);
					Assert.False(program.HasExited);
				}
				finally
				{
					if (!program.HasExited)
						program.Kill();
					program.WaitForExit(10000);
				}
			}
		}

		private static string LoginShownIn(string logs, DateTime started)
		{
			if (!Directory.Exists(logs))
				return null;
			// the program's own logs only: this test process's log shows a Login dialog too
			foreach (FileInfo file in new DirectoryInfo(logs).GetFiles("SStorage*.log").Where(f => f.LastWriteTime >= started))
			{
				string text;
				using (StreamReader reader = new StreamReader(new FileStream(file.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
					text = reader.ReadToEnd();
				if (text.Contains("SStorage.exe") && text.Contains("Show Login Form"))
					return text;
			}
			return null;
		}
	}
}
