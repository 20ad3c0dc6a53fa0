using System.Collections;
using System.Collections.Specialized;

namespace SOSLibrary.Delete
{
	/// <summary>
	/// Several lists of files (one per computer) to delete in one go.
	/// </summary>
	public class StringCollectionCollection : CollectionBase
	{
		public StringCollectionCollection()
		{
		}

		public void Add(StringCollection list)
		{
			List.Add(list);
		}

		public StringCollection this[int index]
		{
			get { return (StringCollection)List[index]; }
		}
	}
}
