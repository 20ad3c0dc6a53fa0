/*
 * A TreeView that stores a small state image index for each node and shows it through a separate
 * state image list, used by subclasses as a three-state check box. On Windows NT it works through
 * SendMessage on the native control, using TVM_SETIMAGELIST, TVM_GETITEM/TVM_SETITEM with the
 * index in bits 12 to 15 of the item state, and TVM_HITTEST. On other platforms it uses the
 * managed StateImageIndex and HitTest. A click on a state icon raises ClickStateIcon through
 * OnClickStateIcon, and the static constructor picks the ANSI or Unicode codes for the item
 * messages.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Reflection;

namespace PrinoVik
{
    public class StateTreeView : TreeView
    {
        #region Public methods
        public StateTreeView()
            : base()
        {
        }
        /// <summary>
        /// Hides the base property; on Windows the list is set on the native control under
        /// TVSIL_STATE, which reads Handle and therefore needs or creates the window handle.
        /// </summary>
        public ImageList StateImageList
        {
            get
            {
                return stateImageList;
            }
            set
            {
                if (stateImageList != value)
                {
                    stateImageList = value;
                    // No native tree off Windows: the managed tree draws the state images.
                    if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                    {
                        base.StateImageList = value;
                        return;
                    }
                    IntPtr wParam = IntPtr.Zero;
                    if (stateImageList != null)
                    {
                        wParam = stateImageList.Handle;
                    }
                    SendMessage(Handle, Messages.TVM_SETIMAGELIST,
                        TVSIL_STATE, wParam);
                }
            }
        }
        /// <summary>
        /// Hides the base property; on Windows the list goes to the native control under
        /// TVSIL_NORMAL rather than through the managed setter.
        /// </summary>
        public ImageList ImageList
        {
            get
            {
                return imageList;
            }
            set
            {
                if (stateImageList != value)
                {
                    imageList = value;
                    if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                    {
                        base.ImageList = value;
                        return;
                    }
                    IntPtr wParam = IntPtr.Zero;
                    if (imageList != null)
                    {
                        wParam = imageList.Handle;
                    }
                    SendMessage(Handle, Messages.TVM_SETIMAGELIST,
                        TVSIL_NORMAL, wParam);
                }
            }
        }
        /// <summary>
        /// The index is shifted into the 0xF000 mask, so 2 is stored as 0x2000; only four bits are
        /// kept, which limits the usable values to 1 through 15. A null node is ignored.
        /// </summary>
        public void SetState(TreeNode node, uint state)
        {
            if (node == null)
                return;
            // Off Windows the state image index is kept by the managed node.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                node.StateImageIndex = (int)state;
                return;
            }
            IntPtr hItem = node.Handle;
            TVITEM item = new TVITEM();
            item.mask = MaskFlag.TVIF_HANDLE | MaskFlag.TVIF_STATE;
            item.State = (StateFlag)(state << 12);
            item.StateMask = StateFlag.TVIS_STATEIMAGEMASK;
            item.hItem = hItem;
            item.pszText = (IntPtr)0;
            item.cchTextMax = 0;
            item.iImage = 0;
            item.iSelectedImage = 0;
            item.cChildren = 0;
            item.lParam = (IntPtr)0;
            SendMessage(Handle, (Messages)TVM_SETITEM, 0, ref item);
        }
        /// <summary>
        /// Returns 0 for a null node or for a node with no index, which is the value that means no
        /// state image.
        /// </summary>
        public uint GetState(TreeNode node)
        {
            if (node == null)
                return 0;
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return node.StateImageIndex < 0 ? 0 : (uint)node.StateImageIndex;
            IntPtr hItem = node.Handle;
            TVITEM item = new TVITEM();
            item.mask = MaskFlag.TVIF_HANDLE | MaskFlag.TVIF_STATE;
            item.State = (StateFlag)0;
            item.StateMask = StateFlag.TVIS_STATEIMAGEMASK;
            item.hItem = hItem;
            item.pszText = (IntPtr)0;
            item.cchTextMax = 0;
            item.iImage = 0;
            item.iSelectedImage = 0;
            item.cChildren = 0;
            item.lParam = (IntPtr)0;
            SendMessage(Handle, (Messages)TVM_GETITEM, 0, ref item);
            return ((uint)item.State >> 12);
        }
        #endregion Public methods
        #region DLL functions
        [DllImport("User32", CharSet=CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, Messages msg, uint wParam, ref TVITEM lParam);
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        static extern int SendMessage(IntPtr hWnd, Messages uMsg, uint wParam, IntPtr lParam);
        [DllImport("user32.dll", CharSet = CharSet.Auto, EntryPoint = "SendMessage")]
        static extern int SendMessage(IntPtr hWnd, Messages msg, uint wParam, ref TV_HITTESTINFO lParam);
        #endregion DLL functions
        public class ClickStateIconEventArgs : EventArgs
        {
            private TreeNode node;
            public ClickStateIconEventArgs(TreeNode node)
            {
                this.node = node;
            }
            public TreeNode Node
            {
                get { return node; }
            }
        }
        public delegate void ClickStateIconDelegate(object sender, ClickStateIconEventArgs e);
        public event ClickStateIconDelegate ClickStateIcon;

        #region Constants
        /// <summary>
        /// The A and W variants are the ANSI and Unicode codes of the same messages; the static
        /// constructor copies the right pair into TVM_GETITEM and TVM_SETITEM.
        /// </summary>
        private const int TVM_GETITEMA = (0x1100 + 4);
        private const int TVM_GETITEMW = (0x1100 + 62);
        private const int TVM_SETITEMA = (0x1100 + 5);
        private const int TVM_SETITEMW = (0x1100 + 63);
        private const uint TVSIL_NORMAL = 0;
        private const uint TVSIL_STATE = 2;
        #endregion Constants

        private ImageList stateImageList;
        private ImageList imageList;
        private static readonly int TVM_GETITEM;
        private static readonly int TVM_SETITEM;

        #region Internal types
        /// <summary>
        /// Holds only the message codes that are passed without a cast; the item get and set codes
        /// are cast from the fields chosen at start-up.
        /// </summary>
        internal enum Messages : uint
        {
            TV_FIRST = 0x1100,
            TVM_SETIMAGELIST = (TV_FIRST + 9),
            TVM_GETNEXTITEM = (TV_FIRST + 10),
            TVM_HITTEST = (TV_FIRST + 17),
            TVM_SETITEMW = (TV_FIRST + 63),
        }
        [Flags]
        internal enum TVHit
        {
            NoWhere = 0x0001,
            OnItemIcon = 0x0002,
            OnItemLabel = 0x0004,
            OnItemIndent = 0x0008,
            OnItemButton = 0x0010,
            OnItemRight = 0x0020,
            OnItemStateIcon = 0x0040,
            OnItem = (OnItemIcon | OnItemLabel | OnItemStateIcon),
            Above = 0x0100,
            Below = 0x0200,
            ToRight = 0x0400,
            ToLeft = 0x0800,
        }
        [Flags]
        internal enum MaskFlag
        {
            TVIF_HANDLE = 0x0010,
            TVIF_STATE = 0x0008,
        }
        [Flags]
        internal enum StateFlag
        {
            TVIS_BOLD = 0x0010,
            TVIS_STATEIMAGEMASK = 0xF000,
        }
        /// <summary>
        /// The field order and packing must match the native TVITEM structure, because the struct
        /// is passed by reference to SendMessage.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Auto)]
        internal struct TVITEM
        {
            public MaskFlag mask;
            public IntPtr hItem;
            public StateFlag State;
            public StateFlag StateMask;
            public IntPtr pszText;
            public int cchTextMax;
            public int iImage;
            public int iSelectedImage;
            public int cChildren;
            public IntPtr lParam;
        }
        [StructLayout(LayoutKind.Sequential)]
        internal struct TV_HITTESTINFO
        {
            public Point pt;
            public TVHit flags;
            public IntPtr hItem;
        }
        #endregion Internal types
        #region Internal method
        /// <summary>
        /// A one-byte default character size means ANSI marshalling, so the A message codes are
        /// used; otherwise the W codes are used.
        /// </summary>
        static StateTreeView()
        {
            if (Marshal.SystemDefaultCharSize == 1)
            {
                TVM_GETITEM = TVM_GETITEMA;
                TVM_SETITEM = TVM_SETITEMA;
            }
            else
            {
                TVM_GETITEM = TVM_GETITEMW;
                TVM_SETITEM = TVM_SETITEMW;
            }
        }

        /// <summary>
        /// Reaches the non-public TreeView.NodeFromHandle through reflection, looking it up again
        /// on each call, to map a native item handle back to its TreeNode.
        /// </summary>
        internal TreeNode NodeFromHandle(IntPtr handle)
        {
            Type treeView = typeof(TreeView);
            MethodInfo method = treeView.GetMethod("NodeFromHandle",
                BindingFlags.Instance | BindingFlags.NonPublic);           
            MethodInfo method1 = method;
            StateTreeView instance = this;
            object[] @params = {handle};
            return (TreeNode)method1.Invoke(instance, @params);
        }
        protected virtual void OnClickStateIcon(TreeNode node)
        {
            if (ClickStateIcon != null)
            {
                ClickStateIconEventArgs e = new ClickStateIconEventArgs(node);
                ClickStateIcon(this, e);
            }
        }
        /// <summary>
        /// The hit test uses the current mouse position converted to client coordinates, read while
        /// the click is being handled. Only a hit on the state icon raises OnClickStateIcon.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            /// Check state icon clicked
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                TreeViewHitTestInfo hit = HitTest(this.PointToClient(Control.MousePosition));
                if (hit.Node != null && hit.Location == TreeViewHitTestLocations.StateImage)
                {
                    OnClickStateIcon(hit.Node);
                }
                return;
            }
            TV_HITTESTINFO info = new TV_HITTESTINFO();
            info.pt = this.PointToClient(Control.MousePosition);
            SendMessage(Handle, Messages.TVM_HITTEST, 0, ref info);
            if ((info.flags & TVHit.OnItemStateIcon) == TVHit.OnItemStateIcon)
            {
                TreeNode node = NodeFromHandle(info.hItem);
                if (node != null)
                {
                    OnClickStateIcon(node);
                }
            }
        }
        #endregion Internal method
    }
}
