using System.Collections;

namespace PrinoVik
{
	/// <summary>
	/// Versions of a file list item: the column that shows them, the list to choose from and the
	/// version chosen now.
	/// </summary>
	public interface IVersionProvider
	{
		int GetVersionColumn();
		ArrayList GetVersionsForItem(object item);
		object GetCurrentVersion(object item);
		void SetCurrentVersion(object item, object currentVersion);
	}
}
