using System.Windows.Forms;

namespace SStorageLib
{
	/// <summary>
	/// An entry of the address combo (cmbHistory): a tree node shown by its path, e.g.
	/// "[PC1] C\Docs\".
	/// </summary>
	public class NodeWrapper
	{
		private TreeNode node;
		private string path;

		public NodeWrapper(TreeNode node, string path)
		{
			this.node = node;
			this.path = path;
		}

		public TreeNode Node
		{
			get { return node; }
		}

		public override string ToString()
		{
			return path;
		}
	}
}
