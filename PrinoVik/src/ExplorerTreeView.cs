/*
 * Shows a checkable folder tree whose check marks mirror the protection state held by the two
 * ProtectManager instances inherited from the base class, and loads its children lazily from an
 * ITreeDataProvider. LoadStartNodes rebuilds the top level: an optional group of special folders,
 * then one node per root, each with a "+" placeholder child that OnBeforeExpand later replaces
 * with sorted real children. Clicking a state icon or pressing Space runs ChangeNodeState, which
 * adds or removes the path in protectManager; its ChangeState event then refreshes the check
 * marks, including the special nodes. The two ChangeValue handlers keep the managers in step: a
 * path left unprotected in protectManager is removed from _liveProtectManager, and a path
 * protected in _liveProtectManager is added to protectManager. DataProvider and ImagesProvider
 * must be set before LoadStartNodes runs.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using LanriVo;
using System.Collections.Specialized;

namespace PrinoVik
{
    internal class ExplorerTreeView : RecursiveFSTreeView
    {
        private System.ComponentModel.IContainer components;
        private ITreeDataProvider _iData;
        /// <summary>
        /// Hands the same provider to both protect managers as well, so it must be assigned before
        /// any node is loaded or any state is queried.
        /// </summary>
        public ITreeDataProvider DataProvider
        {
            get { return _iData; }
            set
            {
                _iData = value;
                protectManager.DataProvider = _iData;
                _liveProtectManager.DataProvider = _iData;
            }
        }

        private ITreeImagesProvider _iImages;
        public ITreeImagesProvider ImagesProvider
        {
            get { return _iImages; }
            set { _iImages = value; }
        }
        /// <summary>
        /// Maps each special folder path, as the provider returns it and without the trailing
        /// backslash that the node tag gets, to its node so protectManager_ChangeState can
        /// resynchronize those nodes after every change.
        /// </summary>
        private Hashtable _spetialList = new Hashtable();

        public ExplorerTreeView()
        {
            InitializeComponent();
            this.StateImageList = imageListChk;
            protectManager.ChangeState += new ProtectManager.ChangeStateEventHandler(protectManager_ChangeState);
            protectManager.ChangeValue += new ProtectManager.ChangeStateEventHandler(protectManager_ChangeValue);
			_liveProtectManager.ChangeValue += new ProtectManager.ChangeStateEventHandler(_liveProtectManager_ChangeValue);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region -- Component Designer generated code --

        private void InitializeComponent()
        {
        }

        #endregion

        /// <summary>
        /// Icons come from the images provider by path; the check state is written last, through
        /// the state image index of the base class.
        /// </summary>
        private void SetImageIndex(CheckState startState, TreeNode node, string path)
        {
            node.ImageIndex = _iImages.GetIndexInTreeView(path);
            node.SelectedImageIndex = _iImages.GetSelectedIndexInTreeView(path);
            SetChecked(node, startState);
        }
        /// <summary>
        /// Runs inside LoadStartNodes after the tree has been cleared; when the provider reports no
        /// special folders it returns before any group node is created.
        /// </summary>
        private void LoadSpetiaNodes()
        {
            try
            {
                _spetialList.Clear();
            }
            catch (Exception e)
            {
                SysLog.LogError(e, "Can't clear old infos.");
            }
            try
            {
                StringCollection spetialNodes = _iData.GetSpecialNodes();
                if (spetialNodes.Count == 0)
                {
                    return;
                }
                TreeNode node = Nodes.Add(_iData.GetSpecialRootNodeName());
                // The group node's tag is the SPECIAL constant itself, which ChangeParent compares
                // by reference to stop its upward walk here.
                node.Tag = SPECIAL;
                _tagNode[node.Tag] = node;
                node.ImageIndex = 0;
                node.SelectedImageIndex = 1;
                foreach (string str in spetialNodes)
                {
                    try
                    {
                        string shortName = GetShortName(str);
                        TreeNode node3 = new TreeNode(shortName);
                        // The tag gets a trailing backslash, while _spetialList at 100 is keyed by
                        // the bare path.
                        node3.Tag = str + @"\";
                        CheckState state = protectManager.StateDir(str);
                        // A single child tagged "+" gives the node an expand button and tells
                        // OnBeforeExpand that its children have not been loaded yet.
                        TreeNode node4 = node3.Nodes.Add("");
                        node4.Tag = "+";
                        node4.ImageIndex = (int)state;
                        CheckState startState = protectManager.StateDir(str);
                        _spetialList[str] = node3;
                        _tagNode[node3.Tag] = node3;
                        node.Nodes.Add(node3);
                        SetImageIndex(startState, node3, str);
                    }
                    catch (Exception e)
                    {
                        // A failing folder is logged and skipped, so the rest of the special
                        // folders still load.
                        SysLog.LogError(e, string.Format("Can't load spetial folder: {0}", str));
                    }                    
                }
            }
            catch (Exception e)
            {
                SysLog.LogError(e, "Can't load spetial folders");
            }
        }
        /// <summary>
        /// Reads the check state before it changes: anything other than Checked, including
        /// Indeterminate, protects the whole directory, while Checked unprotects it. Unprotecting
        /// is refused when _liveProtectManager reports protected files inside, in which case
        /// ThrowMessageBox is raised and nothing changes. The file collection is passed empty to
        /// the collection overloads.
        /// </summary>
        protected override void ChangeNodeState(TreeNode node)
        {
            string path = node.Tag.ToString();
            StringCollection protectStrings = new StringCollection();
            StringCollection protectFiles = new StringCollection();            
            path = ConvertSpecial(path);
            protectStrings.Add(path);
            CheckState state = GetChecked(node);
            if (state != CheckState.Checked)
            {
                protectManager.AddProtectDirs(protectStrings);
                protectManager.AddProtectFiles(protectFiles);
            }
            else
            {
                if (_liveProtectManager.IsAnyProtectedFilesInside(protectStrings, protectFiles))
                {
                    OnThrowMessageBox();
                    return;
                }
                protectManager.RemoveProtectDirs(protectStrings);
                protectManager.RemoveProtectFiles(protectFiles);
            }            
        }
        public delegate void LoadStartNodesDelegate();
        /// <summary>
        /// When called from a non-UI thread the method re-posts itself with BeginInvoke and returns
        /// at once, so the tree is not yet rebuilt when the call returns.
        /// </summary>
        public void LoadStartNodes()
        {
            if (this.InvokeRequired)
            {
                LoadStartNodesDelegate d = new LoadStartNodesDelegate(this.LoadStartNodes);
                this.BeginInvoke(d);
                return;
            }
            // _tagNode is cleared together with the nodes, so that no path tag can resolve to a
            // node that is gone.
            _tagNode.Clear();
            BeginUpdate();
            Nodes.Clear();
            ImageList = _iImages.TreeViewImages;
            // Special folders are added before the roots, so their group node appears first.
            LoadSpetiaNodes();
            foreach (string str2 in _iData.GetRootNodes())
            {
                try
                {
                    // The node text is the root without its separator, while the tag at 168 keeps
                    // the separator added by SeppAdd.
                    TreeNode node = Nodes.Add(ProtectManager.SeppRemove(str2));
                    // The root "\" of Linux has no name of its own.
                    if (node.Text.Length == 0)
                        node.Text = "/";
                    string path = ProtectManager.SeppAdd(str2);                                        
                    CheckState state = protectManager.StateDir(path);
                    SetImageIndex(state, node, path);
                    TreeNode node1=node.Nodes.Add("");
                    node1.Tag = "+";
                    node1.ImageIndex = (int)state;
                    node.Tag = path;
                    _tagNode[node.Tag] = node;                    
                }
                catch (Exception e)
                {
                    // Each root has its own try block, so a root that fails is logged and the loop
                    // moves on to the next.
                    SysLog.LogError(e, string.Format("Can't load dick: {0}", str2));
                }
            }
            EndUpdate();
        }
        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            TreeNode node = e.Node;
            // Children are fetched only while the lone "+" placeholder is present, so each node is
            // populated once and later expansions reuse the nodes.
            if ((node.Nodes.Count == 1) && (node.Nodes[0].Tag.ToString() == "+"))
            {
                BeginUpdate();
                Cursor = Cursors.WaitCursor;
                try
                {
                string path = node.Tag.ToString();
                StringCollection childsForNode = _iData.GetChildsForNode(path);
                node.Nodes.RemoveAt(0);
                foreach (string str2 in childsForNode)
                {
                    string shortName = GetShortName(str2);
                    // Insertion sort: the index stops at the first existing child whose text
                    // compares greater, so with "a" and "c" present, "b" is inserted at index 1.
                    int index = 0;
                    foreach (TreeNode node2 in node.Nodes)
                    {
                        if (node2.Text.CompareTo(shortName) == 1)
                        {
                            break;
                        }
                        index++;
                    }
                    TreeNode node3 = new TreeNode(shortName);
                    node.Nodes.Insert(index, node3);
                    CheckState state = protectManager.StateDir(str2);
                    SetImageIndex(state, node3, str2);                    
                    node3.Tag = str2;
                    _tagNode[node3.Tag] = node3;
                    // One extra provider query per child decides whether it gets a placeholder; a
                    // child with no children of its own gets no expand button.
                    if (_iData.GetChildsForNode(str2).Count != 0)
                    {
                        TreeNode node4 = node3.Nodes.Add("");
                        node4.Tag = "+";
                    }
                }
                }
                finally
                {
                // Restoring the cursor and ending the update in finally keeps the tree usable even
                // if the provider throws.
                Cursor = Cursors.Default;
                EndUpdate();
                }
            }
        }
        /// <summary>
        /// The base class refreshes the changed node and its relatives through _tagNode. Every
        /// special node is then compared separately against StateDir of its own tag and updated
        /// only when the two differ.
        /// </summary>
        protected override void protectManager_ChangeState(object sender, ProtectManager.ProtectEventArgs e)
        {
            string path = e.Path;
            base.protectManager_ChangeState(sender, e);
            foreach (TreeNode node in _spetialList.Values)
            {
                CheckState checked_ = GetChecked(node);
                string str2 = (string)node.Tag;
                str2 = ConvertSpecial(str2);
                CheckState state2 = protectManager.StateDir(str2);
                if (checked_ != state2)
                {
                    InternalSetChecked(node, state2);
                }
            }            
        }
        /// <summary>
        /// Returns the last path segment, ignoring a single trailing backslash: "C:\Data\Docs\"
        /// becomes "Docs", "C:\" becomes "C:", and a string with no backslash comes back unchanged.
        /// </summary>
        public static string GetShortName(string pathName)
        {
            int num = pathName.LastIndexOf(@"\");
            if (num == -1)
            {
                return pathName;
            }
            string name = (string) pathName.Clone();
            if (num == (pathName.Length - 1))
            {
                name = name.Substring(0, name.Length-1);
                num = name.LastIndexOf(@"\");
                if (num == -1)
                {
                    return name;
                }
            }
            name = name.Substring(num + 1, name.Length - num-1);
            return name;
        }
        /// <summary>
        /// When a change leaves the path unprotected in protectManager, the same file or directory
        /// is removed from _liveProtectManager as well.
        /// </summary>
        private void protectManager_ChangeValue(object sender, ProtectManager.ProtectEventArgs e)
        {
            bool flag = protectManager.IsProtectFile(e.Path);
            if (!flag)
            {
                if (e.IsFile)
                {
                    _liveProtectManager.RemoveProtectFile(e.Path);
                }
                else
                {
                    _liveProtectManager.RemoveProtectDir(e.Path);
                }
            }
        }
		/// <summary>
		/// When the live manager reports the path as protected, it is added to protectManager too,
		/// as a file or a directory according to the event.
		/// </summary>
		private void _liveProtectManager_ChangeValue(object sender, ProtectManager.ProtectEventArgs e)
		{
			bool flag = _liveProtectManager.IsProtectFile(e.Path);
			if (flag)
			{
				if (e.IsFile)
				{
					protectManager.AddProtectFile(e.Path);
				}
				else
				{
					protectManager.AddProtectDir(e.Path);
				}
			}
		}
		
    }
}
