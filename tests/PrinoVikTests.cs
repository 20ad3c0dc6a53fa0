/*
 * Tests the PrinoVik tree and protection logic: ProtectManager's adding, removing, folding and
 * splitting of protected paths, RecoverDataProvider's tree and versions built from recovery rows,
 * FSCacheProcess's size sums, and the check-state handling of DirsAndFilesProtect in a shown form.
 * FakeTree stands in for both the data and the image providers, with fixed tables of folders and
 * files keyed by path. ProtectManager uses it to see a folder's children, so whether a folder
 * folds or splits depends on the entries in FakeTree.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using PrinoVik;
using PrinoVik.FSProviders;
using PrinoVik.RecoveryProviders;
using Xunit;

namespace Tests
{
	public class PrinoVikTests
	{
		/// <summary>
		/// A fixed tree: C:\ holds A\ and Other\, A\ holds B\, C\ and the files f.txt, f.txt.bak.
		/// </summary>
		class FakeTree : ITreeDataProvider, ITreeImagesProvider
		{
			/// <summary>
			/// dirs maps a folder path to its subfolder paths, and files maps a folder path to its
			/// file paths; folders with no key have no children.
			/// </summary>
			Hashtable dirs = new Hashtable();
			Hashtable files = new Hashtable();
			ImageList images = new ImageList();

			public FakeTree()
			{
				dirs[@"C:\"] = new string[] { @"C:\A\", @"C:\Other\" };
				dirs[@"C:\A\"] = new string[] { @"C:\A\B\", @"C:\A\C\" };
				files[@"C:\A\"] = new string[] { @"C:\A\f.txt", @"C:\A\f.txt.bak" };
			}
			public string GetSpecialRootNodeName() { return ""; }
			public StringCollection GetSpecialNodes() { return new StringCollection(); }
			public StringCollection GetRootNodes() { StringCollection sc = new StringCollection(); sc.Add("C:"); return sc; }
			public StringCollection GetChildsForNode(object tag)
			{
				StringCollection sc = new StringCollection();
				// A tag with no entry gives an empty collection, so that node shows as a leaf.
				if (dirs[tag] != null) sc.AddRange((string[])dirs[tag]);
				return sc;
			}
			public ArrayList GetItemsForNode(object tag)
			{
				// GetItemsForNode returns a new ArrayList each time, so the caller's changes do
				// not touch the table.
				return files[tag] == null ? new ArrayList() : new ArrayList((string[])files[tag]);
			}
			public StringCollection GetColumnNames() { StringCollection sc = new StringCollection(); sc.Add("Name"); return sc; }
			public int GetColumnWidth(string columnName) { return 100; }
			public bool UseChache { get { return false; } }
			public ListViewItemData GetSubItemsForItem(object item)
			{
				ListViewItemData d = new ListViewItemData(1);
				d.SubItems[0] = (string)item;
				d.Tag = item;
				return d;
			}
			public ImageList TreeViewImages { get { return images; } }
			public ImageList ListViewSmallImages { get { return images; } }
			public ImageList ListViewLargeImages { get { return images; } }
			public int GetIndexInListView(object tag) { return 0; }
			public int GetIndexInTreeView(object tag) { return 0; }
			public int GetSelectedIndexInTreeView(object tag) { return 0; }
		}

		static string[] Arr(StringCollection sc)
		{
			string[] a = new string[sc.Count];
			sc.CopyTo(a, 0);
			return a;
		}

		[Fact]
		public void ProtectManagerAddsRemovesAndFoldsPaths()
		{
			ProtectManager pm = new ProtectManager();
			// The data provider lets the manager list a folder's children, which it needs to fold
			// and split folders.
			pm.DataProvider = new FakeTree();
			pm.RecursiveTop = true;
			pm.AddProtectDir(@"C:\A\B");
			pm.AddProtectFile(@"C:\A\f.txt");
			pm.AddProtectFile(@"C:\A\f.txt.bak");
			// C:\A is partly protected: B and both files are, but C is not.
			Assert.Equal(CheckState.Indeterminate, pm.StateDir(@"C:\A"));
			Assert.Equal(CheckState.Unchecked, pm.StateDir(@"C:\A\C\"));

			// a file path is removed alone, not the files that begin with its name
			pm.RemoveProtectFile(@"C:\A\f.txt");
			Assert.False(pm.IsProtectFile(@"C:\A\f.txt"));
			Assert.True(pm.IsProtectFile(@"C:\A\f.txt.bak"));

			// the last missing parts of C:\A\ fold into the folder, which stops at C:\ (Other\ is not protected)
			pm.AddProtectFile(@"C:\A\f.txt");
			pm.AddProtectDir(@"C:\A\C\");
			Assert.Equal(new string[] { @"C:\A\" }, Arr(pm.SortedProtectedDirs));
			// Once folded into C:\A\, the two files are no longer kept as separate entries.
			Assert.Empty(pm.ProtectedFilesNotSorted);
			Assert.Equal(CheckState.Checked, pm.StateDir(@"C:\A\B"));
			Assert.Equal(CheckState.Indeterminate, pm.StateDir(@"C:\"));
			// A file that is not in the tree still counts as protected, because its folder C:\A\B
			// is inside a protected folder.
			Assert.True(pm.IsProtectFile(@"C:\A\B\x.doc"));

			// removing a part of a protected folder splits it into the rest
			pm.RemoveProtectDir(@"C:\A\B\");
			Assert.Equal(new string[] { @"C:\A\C\" }, Arr(pm.SortedProtectedDirs));
			// Splitting C:\A\ leaves C\ as a folder and gives back f.txt and f.txt.bak as single
			// files.
			Assert.Equal(new string[] { @"C:\A\f.txt", @"C:\A\f.txt.bak" }, Arr(pm.SortedProtectedFiles));
			Assert.Equal(CheckState.Unchecked, pm.StateDir(@"C:\A\B\"));

			// a folder takes everything below it
			pm.RemoveProtectDir(@"C:\A\");
			Assert.Empty(pm.ProtectedDirsNotSorted);
			Assert.Empty(pm.ProtectedFilesNotSorted);
			Assert.Equal(CheckState.Unchecked, pm.StateDir(@"C:\"));
		}

		static RecoveryInfo Row(string path, int version, long size)
		{
			RecoveryInfo ri = new RecoveryInfo();
			ri.FullPath = path;
			ri.Version = version;
			ri.Size = size;
			ri.VlistPK = "pk" + version + path.Length;
			// The version number doubles as the day of the month, so each version has its own
			// upload date.
			ri.DateUpload = new DateTime(2024, 3, version);
			return ri;
		}

		[Fact]
		public void RecoverDataProviderBuildsTheTreeWithVersionsFromRows()
		{
			RecoveryInfoCollection rows = new RecoveryInfoCollection();
			rows.Add(Row(@"C:\Docs\a.txt", 1, 100));
			rows.Add(Row(@"C:\Docs\a.txt", 3, 3000));
			// The versions of a.txt are added out of order (1, 3, 2) to check that they come back
			// sorted.
			rows.Add(Row(@"C:\Docs\a.txt", 2, 2000));
			rows.Add(Row(@"C:\Docs\Sub\c.txt", 1, 5));
			// The row for C:\ itself adds no item; the root and its children come only from the
			// file paths.
			rows.Add(Row(@"C:\", 1, 5));
			RecoverDataProvider rdp = new RecoverDataProvider();
			rdp.FillData(rows);
			ITreeDataProvider tree = rdp;
			IVersionProvider versions = rdp;

			Assert.Equal(new string[] { @"C:\" }, Arr(tree.GetRootNodes()));
			Assert.Equal(new string[] { @"C:\Docs\" }, Arr(tree.GetChildsForNode(@"C:\")));
			Assert.Equal(new string[] { @"C:\Docs\Sub\" }, Arr(tree.GetChildsForNode(@"C:\Docs\")));
			ArrayList items = tree.GetItemsForNode(@"C:\Docs\");
			// The three rows of a.txt collapse into one list item.
			Assert.Single(items);
			object a = items[0];
			ArrayList vs = versions.GetVersionsForItem(a);
			// The versions are listed newest first: 3, 2, 1.
			Assert.Equal(new int[] { 3, 2, 1 }, new int[] { ((VersionInfo)vs[0]).Version, ((VersionInfo)vs[1]).Version, ((VersionInfo)vs[2]).Version });
			ListViewItemData row = tree.GetSubItemsForItem(a);
			Assert.Equal("a.txt", row.SubItems[0]);
			// The size shown is the newest version's size: 3000 / 1024 = 2.93 Kb.
			Assert.Equal("2.93 Kb", row.SubItems[1]);
			Assert.Equal("3", row.SubItems[versions.GetVersionColumn()]);
			Assert.StartsWith("Version 3 - ", vs[0].ToString());

			// Version 2 is chosen, so the recover list and the size below use it and not the
			// newest version.
			versions.SetCurrentVersion(a, vs[1]);
			ProtectManager pm = new ProtectManager();
			// Protecting C:\Docs\ selects everything below it, Sub\c.txt included.
			pm.AddProtectDir(@"C:\Docs\");
			// the chosen version of a.txt (2) and the only one of c.txt
			string[] chosen = Arr(rdp.GetRecoverList(pm));
			Array.Sort(chosen);
			// VlistPK is "pk" + version + path length: version 2 of C:\Docs\a.txt (13 chars) gives
			// pk213, and version 1 of C:\Docs\Sub\c.txt (17 chars) gives pk117.
			Assert.Equal(new string[] { "pk117", "pk213" }, chosen);
			// The selected size is version 2 of a.txt plus c.txt: 2000 + 5 = 2005.
			Assert.Equal(2005, rdp.GetSelectedSize(pm));
		}

		[Fact]
		public void FSCacheProcessSumsTheSizesOfAFolder()
		{
			string root = Path.Combine(Path.GetTempPath(), "prinovik" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(root, "sub"));
			File.WriteAllBytes(Path.Combine(root, "a.bin"), new byte[10]);
			File.WriteAllBytes(Path.Combine(root, "sub", "b.bin"), new byte[20]);
			File.WriteAllBytes(Path.Combine(root, "sub", "c.bin"), new byte[5]);
			string single = Path.Combine(root, "single.bin");
			File.WriteAllBytes(single, new byte[7]);
			try
			{
				StringCollection dirs = new StringCollection();
				dirs.Add(Path.Combine(root, "sub"));
				dirs.Add(root);
				StringCollection files = new StringCollection();
				files.Add(single);
				// The static cache is cleared so that sizes from earlier runs cannot feed into
				// this sum.
				FileSystemCache.Clear();
				FSCacheProcess process = new FSCacheProcess();
				// sub is counted on its own and again inside root: 25 + (17 + 25) + 7
				Assert.Equal(74, process.Calc(dirs, files));
				ArrayList details = process.GetDetails();
				Assert.Equal(3, details.Count);
				// The details follow the input order: sub first, then root at 42, then the single
				// file.
				Assert.Equal(42, ((FileSystemCache.CalculatedPath)details[1]).size);
				Assert.False(((FileSystemCache.CalculatedPath)details[2]).IsDir);
			}
			finally
			{
				Directory.Delete(root, true);
			}
		}

		[Fact]
		public void CheckingATreeNodeProtectsItAndMarksItsParents()
		{
			FakeTree fake = new FakeTree();
			Form form = new Form();
			DirsAndFilesProtect control = new DirsAndFilesProtect();
			control.Dock = DockStyle.Fill;
			form.Controls.Add(control);
			try
			{
				form.Show();
				// The providers are set after the form is shown; LoadStartNodes then fills the
				// tree.
				control.DataProvider = fake;
				control.ImagesProvider = fake;
				control.LoadStartNodes();
				StateTreeView tree = control.TreeViewControl;
				TreeNode root = tree.Nodes[0];
				root.Expand();
				TreeNode a = root.Nodes[0];
				a.Expand();
				TreeNode b = a.Nodes[0];
				Assert.Equal("B", b.Text);
				// In the state numbers these assertions use, 1 is unprotected, 2 is protected and
				// 3 is partly protected.
				Assert.Equal(1u, tree.GetState(b));

				// Space on the selected node, as the state image click does
				tree.SelectedNode = b;
				MethodInfo onKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
				// OnKeyDown is protected, so it is called through reflection to send Space to the
				// selected node.
				onKeyDown.Invoke(tree, new object[] { new KeyEventArgs(Keys.Space) });
				Assert.Equal(new string[] { @"C:\A\B\" }, Arr(control.ProtectManager.ProtectedDirsNotSorted));
				Assert.Equal(2u, tree.GetState(b));
				// Checking B marks both A and the root as partly protected.
				Assert.Equal(3u, tree.GetState(a));
				Assert.Equal(3u, tree.GetState(root));

				// a click on the state image of a checked node unprotects it
				Application.DoEvents();
				Rectangle r = b.Bounds;
				int x = 0;
				// This scans from the left edge of b's row, up to where its text starts, for the
				// first pixel that HitTest reports as the state image.
				while (x < r.Left && tree.HitTest(new Point(x, r.Top + r.Height / 2)).Location != TreeViewHitTestLocations.StateImage)
					x++;
				// The click event carries no point, so the cursor is first moved 2 pixels into the
				// state image for the click to land there.
				Cursor.Position = tree.PointToScreen(new Point(x + 2, r.Top + r.Height / 2));
				MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
				onClick.Invoke(tree, new object[] { EventArgs.Empty });
				Assert.Empty(control.ProtectManager.ProtectedDirsNotSorted);
				Assert.Equal(1u, tree.GetState(b));
				// Unchecking B also clears the partly-protected mark on the root.
				Assert.Equal(1u, tree.GetState(root));
			}
			finally
			{
				form.Close();
			}
		}
	}
}
