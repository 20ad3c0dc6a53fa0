using System.Collections;
using System.Collections.Specialized;

namespace PrinoVik
{
	/// <summary>
	/// The source of the tree and the file list: folder tags are paths ending in a backslash,
	/// items are the provider's own objects, shown through GetSubItemsForItem.
	/// </summary>
	public interface ITreeDataProvider
	{
		string GetSpecialRootNodeName();
		StringCollection GetSpecialNodes();
		StringCollection GetRootNodes();
		StringCollection GetChildsForNode(object tag);
		ArrayList GetItemsForNode(object tag);
		StringCollection GetColumnNames();
		int GetColumnWidth(string columnName);
		bool UseChache { get; }
		ListViewItemData GetSubItemsForItem(object item);
	}
}
