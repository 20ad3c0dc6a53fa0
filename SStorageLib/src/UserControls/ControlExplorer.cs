/*
 * Shows a storage as a folder tree on the left and a virtual list of the selected folder's
 * children on the right. Selecting or expanding a tree node calls Explore, which runs ExploreStart
 * on a background delegate; ExploreDone then marshals back to the UI thread to fill the tree
 * branch and the list. The nodesInProgress map, guarded by sync, keeps a node from being explored
 * twice at once and decides when the wait cursors are cleared. Recover first collects files in the
 * background behind a wait box, then runs on the UI thread. Delete hands the selection to the
 * delete form and then re-explores the parent.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using System.Collections;
using DorbeVex.Common;
using DorbeVex.Common.Extensions;
using DorbeVex.Library.Core;
using System.Collections.Generic;
using DorbeVex.UI;
using System.IO;
using Action = DorbeVex.Common.Extensions.Action;
using File = DorbeVex.Library.Core.File;
using SOSLibrary.TreeView.FSProviders;
using DorbeVex.Library.FileSystem.Enumerators;

namespace SStorageLib.UserControls
{
	public partial class ControlExplorer : UserControl
	{
		/// <summary>
		/// Result of a background explore: the tree node that was explored (null for the storage
		/// root) and whether only containers were loaded, which PopulateTreeNode uses to decide
		/// whether to expand it.
		/// </summary>
		class PopulatedTreeNode
		{
			private readonly TreeNode node;
			private readonly bool populatedOnlyWithContainers;

			public PopulatedTreeNode( TreeNode node, bool populatedOnlyWithContainers )
			{
				this.node = node;
				this.populatedOnlyWithContainers = populatedOnlyWithContainers;
			}

			public TreeNode Node
			{
				get { return node; }
			}

			public bool PopulatedOnlyWithContainers
			{
				get { return populatedOnlyWithContainers; }
			}
		}

		/// <summary>
		/// Model that does the loading, navigation history and refreshes; every view update in this
		/// control reads from it.
		/// </summary>
		private readonly Explorer explorer;

		private DelegateCommand cmdDelete;
		private DelegateCommand cmdGoBack;
		private DelegateCommand cmdGoForward;
		private DelegateCommand cmdLevelUp;
		private DelegateCommand cmdRecover;
		/// <summary>
		/// Work to run on the UI thread once EndCollectFiles has the collected file list;
		/// RecoverSelected sets it to Recover.
		/// </summary>
		private System.Action<IList<Node>> executeAction;
		private bool includeOriginalPath;
		private Point mouseLocation;
		private string recoveryPath;
		private WaitBox waitBox;
		/// <summary>
		/// Filled only by SelectedNodes(); DeleteSelected and RecoverSelected read this field
		/// rather than recomputing it, so they act on the selection captured by the latest
		/// SelectedNodes call.
		/// </summary>
		private List<Node> selectedNodes;
		/// <summary>
		/// Backing array for the virtual list view: index i of the list shows
		/// listViewExplorerNodes[i]. Null means the list is empty.
		/// </summary>
		private Node[] listViewExplorerNodes;
		/// <summary>
		/// Caches the built list items by node, so re-sorting the array reuses the items; recreated
		/// on each PopulateFilesView.
		/// </summary>
		private CircularDictionary<Node, ListViewItem> listViewCache;

		/// <summary>
		/// Every command created by the Cmd* getters, so RefreshCommands can notify them all.
		/// </summary>
		private readonly IList<DelegateCommand> commands = new List<DelegateCommand>();
		/// <summary>
		/// Key of the placeholder child that gives an unexplored tree node its expand symbol; a
		/// GUID per instance so it does not match a real node path used as a key.
		/// </summary>
		private readonly String fakeNodeKey = Guid.NewGuid().ToString();
		/// <summary>
		/// Nodes with a background explore running; the root is stored as explorer.Storage because
		/// its tree node is null.
		/// </summary>
		private readonly Dictionary<Node, String> nodesInProgress = new Dictionary<Node, String>();
		private readonly object sync = new object();

		public ControlExplorer( Explorer explorer )
		{
			Guard.AgainstNull( explorer, "explorer" );

			this.explorer = explorer;

			InitializeComponent();

			// Display icons in menu.
			Bitmap img = ImageResource.MenuRecover.ToBitmap();
			// White is turned transparent so the icon background blends with the menu.
			img.MakeTransparent( Color.White );
			ctxMenu_recover.Image = img;

			Bitmap img2 = ImageResource.MenuDelete.ToBitmap();
			img2.MakeTransparent( Color.White );
			ctxMenu_delete.Image = img2;

			treeViewExplorer.ImageList = ImagesProvider.Instance.ImagesSmall;
			listViewExplorer.SmallImageList = ImagesProvider.Instance.ImagesSmall;

			// Handle change in selection in controls.
			treeViewExplorer.GotFocus += Handle_RefreshCommands;
			// Command availability depends on which control is focused and what it has selected,
			// so focus and selection changes re-query every command.
			treeViewExplorer.AfterSelect += Handle_RefreshCommands;

			listViewExplorer.VirtualItemsSelectionRangeChanged +=
				Handle_RefreshCommands;
			listViewExplorer.SelectedIndexChanged += Handle_RefreshCommands;
		}

		#region Public Methods

		public ICommand CmdRecover()
		{
			if( cmdRecover == null )
			{
				// Created once on first request and registered in commands; it can run only while
				// SelectedNodes() finds at least one node.
				cmdRecover = new DelegateCommand( RecoverSelected, () => SelectedNodes().Count > 0 );
				commands.Add( cmdRecover );
			}
			return cmdRecover;
		}

		public ICommand CmdDelete()
		{
			if( cmdDelete == null )
			{
				cmdDelete = new DelegateCommand( DeleteSelected, () => SelectedNodes().Count > 0 );
				commands.Add( cmdDelete );
			}
			return cmdDelete;
		}

		public ICommand CmdLevelUp()
		{
			if( cmdLevelUp == null )
			{
				cmdLevelUp = new DelegateCommand( LevelUp, () => explorer.CanLevelUp );
				commands.Add( cmdLevelUp );
			}
			return cmdLevelUp;
		}

		public ICommand CmdGoBack()
		{
			if( cmdGoBack == null )
			{
				// GoBack's bool result is discarded; availability comes from explorer.CanGoBack.
				cmdGoBack = new DelegateCommand( () => { GoBack(); }, () => explorer.CanGoBack );
				commands.Add( cmdGoBack );
			}
			return cmdGoBack;
		}

		public ICommand CmdGoForward()
		{
			if( cmdGoForward == null )
			{
				cmdGoForward = new DelegateCommand( () => { GoForward(); }, () => explorer.CanGoForward );
				commands.Add( cmdGoForward );
			}
			return cmdGoForward;
		}

		public void ExploreRoot()
		{
			// A null tree node stands for explorer.Storage; only containers are loaded, so the
			// tree gets its top level.
			Explore( null, true );
		}

		public void RefreshExplorer()
		{
			// The model is refreshed first, then the backing array and the virtual size are reset
			// before the items are cleared, so the list does not ask for items from the old array.
			explorer.Refresh();
			listViewExplorerNodes = null;
			listViewExplorer.VirtualListSize = 0;

			using( new LayoutUpdater( this.treeViewExplorer ) )
				treeViewExplorer.Nodes.Clear();

			using( new LayoutUpdater( this.listViewExplorer ) )
				listViewExplorer.Items.Clear();

			ExploreRoot();
		}

		public void View( View view )
		{
			// Skips the relayout when the view is unchanged.
			if( listViewExplorer.View == view )
				return;

			using( new LayoutUpdater( this.listViewExplorer ) )
				listViewExplorer.View = view;
		}

		public bool ShowTree
		{
			get { return treeViewExplorer.Visible; }
			set
			{
				if( treeViewExplorer.Visible == value )
					return;

				// The whole control is wrapped because hiding the docked tree changes the layout
				// of the list beside it.
				using( new LayoutUpdater( this ) )
					treeViewExplorer.Visible = value;
			}
		}

		#endregion

		private void Handle_RefreshCommands( object sender, EventArgs e )
		{
			RefreshCommands();
		}

		#region Event handlers

		/// <summary>
		/// Enter and double-click share this. A non-container opens the recover dialog; a container
		/// is opened by selecting its tree node, whose AfterSelect starts the explore.
		/// </summary>
		private void Handler_listViewExplorer_DoubleClickOrEnter( object sender, EventArgs e )
		{
			if( listViewExplorer.SelectedIndices.Count == 0 )
				return;

			// Only the first selected index is used; the virtual list maps indices to
			// listViewExplorerNodes.
			Node node = listViewExplorerNodes[listViewExplorer.SelectedIndices[0]];
			if( typeof( ContainerNode ).IsAssignableFrom( node.GetType() ) == false )
			{
				RecoverSelected();
				return;
			}

			// Tree nodes are keyed by node path (see PopulateTreeNodeRecursively), so a recursive
			// Find on the path locates the folder.
			treeViewExplorer.SelectedNode = treeViewExplorer.Nodes.Find( node.Path, true )[0];
		}

		private void Handler_treeViewExplorer_BeforeExpand( object sender,
															TreeViewCancelEventArgs e )
		{
			// The placeholder is removed before loading so the loaded children replace it; only
			// containers are explored, which is enough for the tree.
			e.Node.Nodes.RemoveByKey( fakeNodeKey );
			Explore( e.Node, true );
		}

		private void Handler_treeViewExplorer_AfterSelect( object sender,
														   TreeViewEventArgs e )
		{
			// Selecting a node loads all its children (not only containers) so the list can show
			// files.
			Explore( e.Node );
		}

		/// <summary>
		/// Stores the click point; the list handlers here do not read it again.
		/// </summary>
		private void Handler_listViewExplorer_MouseDown( object sender, MouseEventArgs e )
		{
			mouseLocation = e.Location;
		}

		/// <summary>
		/// Opens the version editor in place. Only File items qualify, and only in the column whose
		/// Tag is "Version" (the Date Modified column).
		/// </summary>
		private void listViewExplorer_SubItemClicked( object sender, SubItemEventArgs e )
		{
			ListViewItem lvItem = e.ListViewItem;
			if( lvItem.Tag.GetType() != typeof( File ) )
				return;

			if( listViewExplorer.Columns[e.SubItemIndex].Tag as String != "Version" )
				return;

			Node node = (Node)lvItem.Tag;
			// The combo's Tag holds the item being edited.
			comboVersions.Tag = lvItem;
			comboVersions.Items.Clear();

			var versions = node.Versions;
			comboVersions.Items.AddRange( versions );

			// Selects the node's current version; e.g. with three versions where the second equals
			// CurrentVersion, index 1 is chosen.
			for( int i = 0; i < versions.Length; ++i )
			{
				if( !versions[i].Equals( node.CurrentVersion ) )
					continue;

				comboVersions.SelectedIndex = i;
				comboVersions.SelectedItem = comboVersions.Items[i];
				break;
			}

			// Items were just cleared, so -1 here means CurrentVersion matched none of the
			// versions; the first one is used instead.
			if( comboVersions.SelectedIndex == -1 )
			{
				comboVersions.SelectedIndex = 0;
				comboVersions.SelectedItem = comboVersions.Items[0];
			}

			// editDone is the callback that receives the result when editing ends.
			this.listViewExplorer.EditSubItem(
				e.SubItemIndex, e.ListViewItem, this.comboVersions, this.editDone );
		}

		/// <summary>
		/// Applies the picked version to the node and rewrites the sub-items by the names
		/// ToListViewItem gave them; a cancelled edit changes nothing. The item is the cached one,
		/// so the change stays while it remains cached.
		/// </summary>
		private void editDone( SubItemEndEditingEventArgs obj )
		{
			if( obj.Cancel )
				return;

			var combo = (ComboBox) obj.EditingControl;
			var parentLvItem = obj.ListViewItem;
			var node = (Node) parentLvItem.Tag;

			node.CurrentVersion = (NodeVersion) combo.SelectedItem;
			parentLvItem.SubItems["Size"].Text = node.CurrentVersion.SizeString();
			parentLvItem.SubItems["Version"].Text =
				node.CurrentVersion.DateTime.ToString( Thread.CurrentThread.CurrentUICulture );
			parentLvItem.SubItems["Type"].Text = FileInfoService.TypeOfFile_ByFileExt( node.Extension );
		}

		/// <summary>
		/// Takes the selection from whichever control has focus: the tree node's Tag, or every
		/// selected list index mapped through listViewExplorerNodes. If neither is focused the list
		/// is empty.
		/// </summary>
		private List<Node> SelectedNodes()
		{
			selectedNodes = new List<Node>();
			if( treeViewExplorer.Focused && treeViewExplorer.SelectedNode != null )
				selectedNodes.Add( (Node)treeViewExplorer.SelectedNode.Tag );

			if( listViewExplorer.Focused && listViewExplorer.SelectedIndices.Count > 0 )
			{
				foreach( int Index in listViewExplorer.SelectedIndices )
					selectedNodes.Add( listViewExplorerNodes[Index] );
			}
			return selectedNodes;
		}

		/// <summary>
		/// Return is handled like a double-click.
		/// </summary>
		private void Handler_listViewExplorer_KeyDown( object sender, KeyEventArgs e )
		{
			if( e.KeyData == Keys.Return )
				Handler_listViewExplorer_DoubleClickOrEnter( sender, e );
		}

		/// <summary>
		/// Sorts the backing array in place and refreshes so the virtual list re-reads each index.
		/// The column Tag picks the key; an unknown tag leaves the order alone.
		/// </summary>
		private void ListViewExplorerSortDirectionChange( object sender,
														  SortDirectionChangeEventArgs e )
		{
			if( listViewExplorerNodes == null )
				return;

			string tag = listViewExplorer.Columns[e.Column].Tag.ToString();

			Comparison<Node> comparison = null;
			switch( tag )
			{
				case "Name":
					comparison = e.SortOrder == SortOrder.Ascending
									 ? new Comparison<Node>( ( f1, f2 ) =>
															 f1.Name.CompareTo(
																 f2.Name ) )
									 : new Comparison<Node>( ( f1, f2 ) =>
															 f2.Name.CompareTo(
																 f1.Name ) );
					break;
				case "Size":
					// A node without a current version counts as size 0; e.g. sizes null, 10, 5
					// ascending give null, 5, 10.
					comparison = e.SortOrder == SortOrder.Ascending
									 ? new Comparison<Node>( ( f1, f2 ) =>
															 ( f1.CurrentVersion == null ? 0 : f1.CurrentVersion.Size ).CompareTo(
																 f2.CurrentVersion == null ? 0 : f2.CurrentVersion.Size ) )
									 : new Comparison<Node>( ( f1, f2 ) =>
															 ( f2.CurrentVersion == null ? 0 : f2.CurrentVersion.Size ).CompareTo(
																 f1.CurrentVersion == null ? 0 : f1.CurrentVersion.Size ) );
					break;
				case "Type":
					comparison = e.SortOrder == SortOrder.Ascending
									 ? new Comparison<Node>( ( f1, f2 ) =>
															 f1.DotExtension.CompareTo(
																 f2.DotExtension ) )
									 : new Comparison<Node>( ( f1, f2 ) =>
															 f2.DotExtension.CompareTo(
																 f1.DotExtension ) );
					break;
				// Sorts by the current version's date; a node without one counts as
				// DateTime.MinValue and goes first when ascending.
				case "Version":
					comparison = e.SortOrder == SortOrder.Ascending
									 ? new Comparison<Node>( ( f1, f2 ) =>
															 ( f1.CurrentVersion == null ? DateTime.MinValue : f1.CurrentVersion.DateTime ).CompareTo(
																 f2.CurrentVersion == null ? DateTime.MinValue : f2.CurrentVersion.DateTime ) )
									 : new Comparison<Node>( ( f1, f2 ) =>
															 ( f2.CurrentVersion == null ? DateTime.MinValue : f2.CurrentVersion.DateTime ).CompareTo(
																 f1.CurrentVersion == null ? DateTime.MinValue : f1.CurrentVersion.DateTime ) );
					break;
			}

			if( comparison != null )
			{
				Array.Sort( listViewExplorerNodes, comparison );
				listViewExplorer.Refresh();
			}
		}

		/// <summary>
		/// A right-click selects the node under the pointer, so the context menu acts on that node
		/// and ctxMenu_Opening sees a selection.
		/// </summary>
		private void Handler_treeViewExplorer_MouseDown( object sender, MouseEventArgs e )
		{
			if( e.Button != MouseButtons.Right )
				return;

			mouseLocation = e.Location;

			TreeNode treeNode = treeViewExplorer.GetNodeAt( mouseLocation );
			if( treeNode != null )
				treeViewExplorer.SelectedNode = treeNode;
		}

		/// <summary>
		/// Stops with a message if the account's lock file exists. System nodes contribute their
		/// children's paths and folders or volumes their own path, both relative to the volume; any
		/// other node contributes the IDs of all its versions.
		/// </summary>
		private void DeleteSelected()
		{
			if( SOSLibrary.SosClasses.Proxy.ExistLockPMUFile( SOSLibrary.Global.Account ) )
			{
				SOSMessageBox.Show( this, Resources.MB_AccountLockedByPMU, MessageBoxButtons.OK,
								   MessageBoxIcon.Error );
				return;
			}

			List<Node> nodes = selectedNodes;
			if( nodes.Count == 0 )
				return;

			SOSLibrary.Delete.StringCollectionCollection deleteCollectionCollection = new SOSLibrary.Delete.StringCollectionCollection();
			System.Collections.Specialized.StringCollection deleteCollection = new System.Collections.Specialized.StringCollection();
			string sCurrentVolume = string.Empty;

			// Prepare data for rollkick delete.
			foreach( Node node in nodes )
			{
				if( node is DorbeVex.Library.Core.System )
				{
					foreach( Node childNode in node.Children )
					{
						// Drops the first Name.Length + 2 characters of the child path; for a
						// 3-character system name the kept path starts at index 5.
						deleteCollection.Add( childNode.Path.Substring( node.Name.Length + 2 ) );
						// Only one volume name is passed on, so the last system or folder node
						// processed wins.
						sCurrentVolume = node.Name;
					}
					continue;
				}

				if( node is DorbeVex.Library.Core.Directory || node is Volume )
				{
					// The folder path is cut relative to TopParent(1), which also supplies the
					// volume name.
					Node parent = node.TopParent( 1 );
					deleteCollection.Add( node.Path.Substring( parent.Name.Length + 2 ) );
					sCurrentVolume = parent.Name;
					continue;
				}

				System.Collections.Specialized.StringCollection collection = new System.Collections.Specialized.StringCollection();
				foreach( NodeVersion version in node.Versions )
					collection.Add( version.FDLIST_FileID );

				deleteCollectionCollection.Add( collection );
			}

			// If any folder paths were collected, files and folders are deleted together;
			// otherwise only files. A false result leaves the view untouched.
			System.Windows.Forms.Form form = (System.Windows.Forms.Form)TopLevelControl;
			if( deleteCollection.Count > 0 )
			{
				if( !SOSLibrary.Delete.DeleteForm.DeleteFilesAndFolders( form, deleteCollectionCollection, deleteCollection, sCurrentVolume ) )
					return;
			}
			else
			{
				if( !SOSLibrary.Delete.DeleteForm.DeleteFiles( form, deleteCollectionCollection ) )
					return;
			}

			// Only the parent of the first selected node is refreshed and re-explored.
			Node parentNode = selectedNodes[0].Parent;
			explorer.Refresh( parentNode );

			TreeNode treeNode = null;
			TreeNodeCollection nodes_ = treeViewExplorer.Nodes;
			// If that parent is not found as exactly one tree node, treeNode stays null, the whole
			// tree is cleared and Explore reloads from the root.
			TreeNode[] foundNodes = treeViewExplorer.Nodes.Find( parentNode.Path, true );
			if( foundNodes.Length == 1 )
			{
				treeNode = foundNodes[0];
				nodes_ = treeNode.Nodes;
			}

			using( new LayoutUpdater( this.treeViewExplorer ) )
				nodes_.Clear();

			explorer.RefreshHistory();
			Explore( treeNode );
		}

		/// <summary>
		/// Asks for a target folder; an empty path or the default "Recover" folder under the
		/// startup path is replaced with the configured default. With nothing selected it stops
		/// after the dialog.
		/// </summary>
		private void RecoverSelected()
		{
			using( var fm = new fmRecoverTo() )
			{
				if( fm.ShowDialog() != DialogResult.OK )
					return;

				recoveryPath = fm.RecoveryPath;
				includeOriginalPath = fm.OriginalPathInclude;
			}

			if( String.IsNullOrEmpty( recoveryPath ) ||
				recoveryPath == Path.Combine( Application.StartupPath, "Recover" ) )
				recoveryPath = Settings.Folders.DefaultRecoveryFolder;

			if( selectedNodes.Count == 0 )
				return;

			// The wait box stays up until EndCollectFiles disposes it.
			waitBox = WaitBox.ShowBox( "Please wait until operation complete...", this, Parent );
			var callback = new DorbeVex.Common.Extensions.Func<IList<Node>, IList<Node>>( BeginCollectFiles );
			executeAction = Recover;
			// Collects files on a background thread; the delegate itself is the async state so
			// EndCollectFiles can call EndInvoke on it.
			callback.BeginInvoke( selectedNodes, EndCollectFiles, callback );
		}

		/// <summary>
		/// Runs on the UI thread via executeAction and sends the current version's delta ID of each
		/// collected file to the recovery starter.
		/// </summary>
		void Recover( IList<Node> files )
		{
			var fileIDs = new System.Collections.Specialized.StringCollection();
			foreach( Node file in files )
				fileIDs.Add( file.CurrentVersion.FDLIST_FileID_DeltaID );
			SOSLibrary.Recovery.RecoverStarter.RecoverFiles( SOSLibrary.Global.Account, fileIDs, recoveryPath, includeOriginalPath );
		}

		/// <summary>
		/// Runs off the UI thread; the separator walks each selected node and keeps only the files,
		/// so folders are expanded into their contents.
		/// </summary>
		IList<Node> BeginCollectFiles( IList<Node> nodes )
		{
			var nodesSeparator = new NodeSeparator( explorer );

			foreach( Node node in nodes )
				node.EnumerateWith( nodesSeparator );

			return nodesSeparator.Files;
		}

		void EndCollectFiles( IAsyncResult result )
		{
			IList<Node> files;
			try
			{
				// EndInvoke rethrows any exception from BeginCollectFiles; it is logged and
				// recovery is skipped, while the finally block still closes the wait box.
				var callback = (DorbeVex.Common.Extensions.Func<IList<Node>, IList<Node>>) result.AsyncState;
				files = callback.EndInvoke( result );
			}
			catch( Exception e )
			{
				SysLog.Error( e, "Error while collecting files" );
				return;
			}
			finally
			{
				waitBox.Dispose();
			}

			// The callback runs on a worker thread, so the collected files are passed to
			// executeAction through Invoke.
			this.Invoke( executeAction, files );
		}

		private void ctxMenu_recover_Click( object sender, EventArgs e )
		{
			RecoverSelected();
		}

		private void ctxMenu_delete_Click( object sender, EventArgs e )
		{
			DeleteSelected();
		}

		/// <summary>
		/// Cancels the menu unless the focused control has a selection, matching the rule
		/// SelectedNodes uses.
		/// </summary>
		private void ctxMenu_Opening( object sender, CancelEventArgs e )
		{
			if( treeViewExplorer.Focused && treeViewExplorer.SelectedNode != null )
				return;

			if( listViewExplorer.Focused && listViewExplorer.SelectedIndices.Count > 0 )
				return;

			e.Cancel = true;
		}

		#endregion

		#region Commands

		/// <summary>
		/// Returns whether another step back is still possible after this one; false if none was
		/// possible to begin with.
		/// </summary>
		private bool GoBack()
		{
			if( !explorer.CanGoBack )
				return false;

			explorer.GoBack();
			RefreshView( explorer.CurrentNode );

			return explorer.CanGoBack;
		}

		private bool GoForward()
		{
			if( !explorer.CanGoForward )
				return false;

			explorer.GoForward();
			RefreshView( explorer.CurrentNode );

			return explorer.CanGoForward;
		}

		private void LevelUp()
		{
			explorer.LevelUp();
			RefreshView( explorer.CurrentNode );
		}

		/// <summary>
		/// At the storage root the tree is collapsed, the list cleared and commands refreshed.
		/// Otherwise the matching tree node is selected, and its AfterSelect loads the view.
		/// </summary>
		private void RefreshView( Node currentNode )
		{
			if( currentNode == explorer.Storage )
			{
				using( new LayoutUpdater( this.treeViewExplorer ) )
					treeViewExplorer.CollapseAll();

				using( new LayoutUpdater( this.listViewExplorer ) )
					listViewExplorer.Items.Clear();
				
				// Commands are refreshed on the UI thread, through Invoke when called from another
				// thread.
				if( InvokeRequired )
					this.Invoke( new Action( RefreshCommands ) );
				else
					RefreshCommands();
				return;
			}

			treeViewExplorer.SelectedNode = treeViewExplorer.Nodes.Find( currentNode.Path, true )[0];
		}

		/// <summary>
		/// F5 in the tree reloads everything from the root.
		/// </summary>
		private void treeViewExplorer_KeyDown( object sender, KeyEventArgs e )
		{
			if( e.KeyData == Keys.F5 )
				RefreshExplorer();
		}

		#endregion

		private void RefreshCommands()
		{
			foreach( DelegateCommand cmd in commands )
				cmd.InvokeRefreshRequried( EventArgs.Empty );
		}

		private void Explore( TreeNode treeNode )
		{
			Explore( treeNode, false );
		}

		/// <summary>
		/// Returns at once if this node is already being explored. Otherwise it marks the node,
		/// starts ExploreStart in the background and shows wait cursors until ExploreDone resets
		/// them.
		/// </summary>
		private void Explore( TreeNode treeNode, bool onlyContainers )
		{
			var node = treeNode == null ? explorer.Storage : (Node)treeNode.Tag;
			lock( sync )
			{
				if( nodesInProgress.ContainsKey( node ) )
					return;

				nodesInProgress.Add( node, node.Name );
			}

			var callback = new DorbeVex.Common.Extensions.Func<PopulatedTreeNode, TreeNode, bool>( ExploreStart );
			// The async state carries the delegate for EndInvoke and the tree node, which
			// ExploreDone needs even if EndInvoke throws.
			callback.BeginInvoke( treeNode, onlyContainers, this.ExploreDone, new object[] { callback, treeNode } );
			treeViewExplorer.Cursor = Cursors.WaitCursor;
			listViewExplorer.Cursor = Cursors.WaitCursor;
		}

		/// <summary>
		/// Runs on a worker thread and only loads data into the explorer model; the controls are
		/// filled later on the UI thread.
		/// </summary>
		private PopulatedTreeNode ExploreStart( TreeNode treeNode, bool onlyContainers )
		{
			var node = treeNode == null ? this.explorer.Storage : (Node) treeNode.Tag;
			if( onlyContainers )
				explorer.ExploreContainers( node );
			else
				explorer.Explore( node );

			return new PopulatedTreeNode( treeNode, onlyContainers );
		}

		/// <summary>
		/// Fills the tree branch first and then the file list, on the UI thread. A failure is
		/// logged with the node path, or with the root label when the tree node is null.
		/// </summary>
		private void ExploreDone( IAsyncResult asyncResult )
		{
			var state = (object[])asyncResult.AsyncState;
			var treeNode = (TreeNode)state[1];
			PopulatedTreeNode populatedTreeNode = null;
			try
			{
				var callback = (DorbeVex.Common.Extensions.Func<PopulatedTreeNode, TreeNode, bool>)state[0];

				populatedTreeNode = callback.EndInvoke( asyncResult );
				if( InvokeRequired )
				{
					this.Invoke( new System.Action<PopulatedTreeNode>( this.PopulateTreeNode ), populatedTreeNode );
					this.Invoke( new System.Action<TreeNode>( this.PopulateFilesView ), populatedTreeNode.Node );
				}
				else
				{
					this.PopulateTreeNode( populatedTreeNode );
					this.PopulateFilesView( populatedTreeNode.Node );
				}
			}
			catch( Exception e )
			{
				SysLog.Error( e, "Explore failed for [{0}]",
							  treeNode == null ? "SystemsRootNode" : ( (Node)treeNode.Tag ).Path );
			}
			finally
			{
				// Always unmarks the node, even after a failure, so it can be explored again.
				lock( sync )
				{
					var node = treeNode == null ? explorer.Storage : (Node)treeNode.Tag;
					nodesInProgress.Remove( node );
				}

				// Cursors and commands are updated through Invoke because this callback can run
				// off the UI thread.
				this.Invoke( new MethodInvoker( SetDefaultCursors ) );
				this.Invoke( new Action( RefreshCommands ) );
			}
		}

		private void SetDefaultCursors()
		{
			// Cursors are reset only once no other explore is still running.
			if( this.nodesInProgress.Count == 0 )
			{
				this.treeViewExplorer.Cursor = Cursors.Default;
				this.listViewExplorer.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Rebuilds the virtual list from the node's children, sorted by extension. A tree node
		/// that is no longer selected means the result is out of date, so nothing changes; a null
		/// node empties the list.
		/// </summary>
		private void PopulateFilesView( TreeNode treeNode )
		{
			if( treeNode != null )
			{
				if( treeViewExplorer.SelectedNode != treeNode )
					return;

				Node selectedNode = (Node)treeNode.Tag;
				listViewExplorerNodes = selectedNode.Children;
				Array.Sort( listViewExplorerNodes, ( f1, f2 ) => f1.DotExtension.CompareTo( f2.DotExtension ) );
				listViewCache = new CircularDictionary<Node, ListViewItem>( 1000 );
			}
			else
			{
				listViewExplorerNodes = null;
			}

			using( new LayoutUpdater( this.listViewExplorer ) )
			{
				listViewExplorer.Items.Clear();
				// Setting VirtualListSize to the array length makes the list request items through
				// RetrieveVirtualItem.
				listViewExplorer.VirtualListSize = listViewExplorerNodes == null ? 0 : listViewExplorerNodes.Length;
				listViewExplorer.Refresh();
			}
		}

		/// <summary>
		/// Adds the explored node's container children to its tree branch, or to the top level for
		/// the root. It then drops the placeholder, and expands the node when only containers were
		/// loaded, which is the expand request that started it.
		/// </summary>
		private void PopulateTreeNode( PopulatedTreeNode populatedTreeNode )
		{
			using( new LayoutUpdater( this.treeViewExplorer ) )
			{
				TreeNode treeNode = populatedTreeNode.Node;

				Node node;
				TreeNodeCollection treeNodes;
				if( treeNode != null )
				{
					node = (Node)treeNode.Tag;
					treeNodes = treeNode.Nodes;
				}
				else
				{
					node = this.explorer.Storage;
					treeNodes = treeViewExplorer.Nodes;
				}

				PopulateTreeNodeRecursively( node, treeNodes );

				if( treeNode == null )
					return;

				treeNode.Nodes.RemoveByKey( fakeNodeKey );
				if( populatedTreeNode.PopulatedOnlyWithContainers )
					treeNode.Expand();
			}
		}

		/// <summary>
		/// Adds tree nodes only for container children, keyed by path, skipping keys already
		/// present so repeated explores add no duplicates. Children already in storage are added
		/// recursively; the rest get a placeholder.
		/// </summary>
		private void PopulateTreeNodeRecursively( Node node, TreeNodeCollection treeNodes )
		{
			foreach( var childNode in node.Children )
			{
				if( typeof( ContainerNode ).IsAssignableFrom( childNode.GetType() ) == false )
					continue;

				if( treeNodes.ContainsKey( childNode.Path ) == false )
				{
					TreeNode newNode = treeNodes.Add( childNode.Path, childNode.Name );
					int imageIndex = ImagesProvider.Instance.GetImageIndex( childNode );
					newNode.ImageIndex = imageIndex;
					newNode.SelectedImageIndex = imageIndex;
					newNode.Tag = childNode;

					if( explorer.Storage.Exists( childNode ) )
						// we already have explored this node so we continue
						PopulateTreeNodeRecursively( childNode, newNode.Nodes );
					else
						// add fake child node so expand symbol shows up on treeview
						newNode.Nodes.Add( fakeNodeKey, fakeNodeKey );
				}
			}
		}

		/// <summary>
		/// Serves items on demand for the virtual list, building each node's item once and taking
		/// it from the cache after that.
		/// </summary>
		private void listViewExplorer_RetrieveVirtualItem( object sender, RetrieveVirtualItemEventArgs e )
		{
			if( listViewExplorerNodes == null )
				return;

			var node = listViewExplorerNodes[e.ItemIndex];

			ListViewItem listViewItem;
			if( !listViewCache.TryGetValue( node, out listViewItem ) )
			{
				listViewItem = ToListViewItem( node );
				listViewCache.Add( node, listViewItem );
			}

			e.Item = listViewItem;
		}

		/// <summary>
		/// Builds a row with the node's name and icon. Only File nodes get size, date and type;
		/// other nodes get empty sub-items. The sub-items are named so editDone can update them by
		/// name.
		/// </summary>
		private ListViewItem ToListViewItem( Node node )
		{
			var item = new ListViewItem( node.Name,
				ImagesProvider.Instance.GetImageIndex( node ) ) { Tag = node };
			string strSize = String.Empty;
			string strVersion = String.Empty;
			string strType = String.Empty;

			var file = node as File;
			if( file != null )
			{
				strSize = file.CurrentVersion.SizeString();
				strVersion =
					file.CurrentVersion.DateTime.ToString( Thread.CurrentThread.CurrentUICulture );
				strType = FileInfoService.TypeOfFile_ByFileExt( file.Extension );
			}

			item.SubItems.Add( strSize ).Name = "Size";
			item.SubItems.Add( strVersion ).Name = "Version";
			item.SubItems.Add( strType ).Name = "Type";

			return item;
		}
	}
}
