/*
 * Base class for the checkable file-system tree: a click on a state icon or a Space key press is
 * passed to ChangeNodeState, which protects or unprotects the node's path in protectManager. When
 * that manager raises ChangeState, SetState redraws the check marks of the matching node, its
 * loaded descendants and its ancestors from StateDir. A check state is stored as the state image
 * index CheckState + 1. _tagNode maps path tags to nodes and is filled by subclasses.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PrinoVik
{
	internal class RecursiveFSTreeView : StateTreeView
	{
		#region Events
		public delegate void ThrowMessageBoxEventHandler(object sender, EventArgs e);
		public event ThrowMessageBoxEventHandler ThrowMessageBox;
		#endregion Events
		protected virtual void OnThrowMessageBox()
		{
			if (ThrowMessageBox != null)
			{
				ThrowMessageBox(this, null);
			}
		}	
		/// <summary>
		/// Serves both as a path prefix removed by ConvertSpecial and as the tag object of the
		/// special group node, which ChangeParent checks by reference.
		/// </summary>
		internal const string SPECIAL = "special:";
		private IContainer components;
		internal System.Windows.Forms.ImageList imageListChk;
		/// <summary>
		/// Only protectManager's ChangeState event drives the check marks here; _liveProtectManager
		/// is consulted before unprotecting.
		/// </summary>
		public ProtectManager protectManager = new ProtectManager();
		public ProtectManager _liveProtectManager = new ProtectManager();
        protected internal System.Collections.Hashtable _tagNode = new System.Collections.Hashtable();

		#region Constructor
		public RecursiveFSTreeView()
		{
			InitializeComponent();
			this.StateImageList = imageListChk;
			protectManager.ChangeState += new ProtectManager.ChangeStateEventHandler(protectManager_ChangeState);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		#endregion Constructor

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RecursiveFSTreeView));
			this.imageListChk = new System.Windows.Forms.ImageList(this.components);
			this.imageListChk.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListChk.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListChk.ImageStream")));
			this.imageListChk.TransparentColor = System.Drawing.Color.Magenta;
		}
		#endregion Component Designer generated code

		#region Overrides
		protected override void OnClickStateIcon(TreeNode node)
		{
			base.OnClickStateIcon(node);
			ChangeNodeState(node);
		}
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Space)
			{
				if (SelectedNode != null)
				{
					ChangeNodeState(SelectedNode);
				}				
			}
		}
		#endregion Overrides

		#region private methods

		/// <summary>
		/// Returns the node whose tag is the longest prefix of the path: with keys "C:\" and
		/// "C:\A\", the path "C:\A\B\" yields the "C:\A\" node. It returns null when no key
		/// matches.
		/// </summary>
		protected TreeNode GetLastExistParentNode(string path)
		{
			string key = null;
			foreach (string str3 in _tagNode.Keys)
			{
				if (path.IndexOf(str3) == 0)
				{
					if (key == null)
					{
						key = str3;
					}
					else if (key.Length < str3.Length)
					{
						key = str3;
					}
				}
			}
			if (key == null)
			{
				return null;
			}
			return (TreeNode) _tagNode[key];
		}
		/// <summary>
		/// Walks upward from the node itself and stops at the special group node, at a node with no
		/// tag, or at the first node whose check mark already matches StateDir, leaving the
		/// ancestors above it untouched.
		/// </summary>
		protected void ChangeParent(TreeNode node)
		{
			for (; (node != null) && (node.Tag != null); node = node.Parent)
			{
				if (node.Tag == (object)SPECIAL)
				{
					return;
				}
				CheckState checked_ = GetChecked(node);
                CheckState state2 = protectManager.StateDir((string) node.Tag);
				if (state2 == checked_)
				{
					break;
				}
				InternalSetChecked(node, state2);
			}
		}
		/// <summary>
		/// Skips nodes that were never expanded, since only a placeholder sits below them, and
		/// recurses only into children whose state actually changed.
		/// </summary>
		protected void ChangeChildren(TreeNode node)
		{
			if (node == null)
			{
				return;
			}
			if ((node.Nodes.Count == 1) && (((node.Nodes[0].Tag) as String) == "+"))
			{
				return;
			}
		    foreach (TreeNode node2 in node.Nodes)
		    {
		        CheckState checked_ = GetChecked(node2);
		        CheckState state3 = protectManager.StateDir((string)node2.Tag);
		        if (checked_ != state3)
		        {
		            InternalSetChecked(node2, state3);
		            ChangeChildren(node2);
		        }
		    }
		}

        public static string ConvertSpecial(string path)
        {
            bool special = path.IndexOf(SPECIAL) == 0;
            if (special)
            {
                path = path.Substring(SPECIAL.Length);
            }
            return path;
        }
        /// <summary>
        /// Default toggle for a single directory, following the same rule as the subclass: anything
        /// other than Checked protects, while Checked unprotects unless protected files are inside.
        /// </summary>
        protected virtual void ChangeNodeState(TreeNode node)
        {
            string path = (string)node.Tag;         
            path = ConvertSpecial(path);
            CheckState state = GetChecked(node);
            if (state != System.Windows.Forms.CheckState.Checked)
            {
                protectManager.AddProtectDir(path);
            }
            else
            {
                if (_liveProtectManager.IsAnyProtectedFilesInside(path))
                {
                    OnThrowMessageBox();
                    return;
                }
                protectManager.RemoveProtectDir(path);
            }
        }
		/// <summary>
		/// Raises BeforeCheck and AfterCheck with TreeViewAction.Unknown around the change so that
		/// handlers see a change made by code; the Cancel flag on the arguments is not checked.
		/// </summary>
		protected void InternalSetChecked(TreeNode node, CheckState state)
		{
			TreeViewCancelEventArgs e = new TreeViewCancelEventArgs(node, false, TreeViewAction.Unknown);
			OnBeforeCheck(e);
			SetChecked(node, state);
			OnAfterCheck(new TreeViewEventArgs(node, TreeViewAction.Unknown));
		}
		

		/// <summary>
		/// Undoes the + 1 offset: state image index 1 gives Unchecked, 2 gives Checked and 3 gives
		/// Indeterminate.
		/// </summary>
		public CheckState GetChecked(TreeNode node)
		{
			uint state = base.GetState(node);
			return ((CheckState) (state-1));
		}
		/// <summary>
		/// Hides the base property from the designer and always reports true; it does not turn on
		/// the native check boxes.
		/// </summary>
		[Browsable(false)]
		public new bool CheckBoxes
		{
			get
			{
				return true;
			}
		}
		protected void SetChecked(TreeNode node, CheckState state)
		{
			SetState(node, (uint)state + 1);
		}
		/// <summary>
		/// A path with a loaded node updates both up and down from it. Otherwise only the
		/// ancestors, starting from the nearest loaded ancestor, are refreshed, because the node
		/// for that path has not been created yet.
		/// </summary>
		protected void SetState(string path)
		{
			path = ConvertSpecial(path);
			TreeNode child = (TreeNode) _tagNode[path];
			if (child != null)
			{
				ChangeParent(child);
				ChangeChildren(child);
				return;
			}
			child = GetLastExistParentNode(path);
			if (child != null)
			{
				ChangeParent(child);
			}
		}
		protected virtual void protectManager_ChangeState(object sender, ProtectManager.ProtectEventArgs e)
		{
			string path = e.Path;
			SetState(path);
		}
		#endregion private methods
	}
}
