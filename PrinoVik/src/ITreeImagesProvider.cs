using System.Windows.Forms;

namespace PrinoVik
{
	/// <summary>
	/// Image lists of the tree and the file list, and the index of a node's or an item's image in them.
	/// </summary>
	public interface ITreeImagesProvider
	{
		ImageList TreeViewImages { get; }
		ImageList ListViewSmallImages { get; }
		ImageList ListViewLargeImages { get; }
		int GetIndexInListView(object tag);
		int GetIndexInTreeView(object tag);
		int GetSelectedIndexInTreeView(object tag);
	}
}
