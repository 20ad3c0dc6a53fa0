/*
 * One tree node, holding a tag, a name, child nodes and file entries.
 */
namespace PrinoVik.RecoveryProviders
{
	internal class Hierarchy
	{
		public string Tag;
		public string Name;
		public HierarchyCollection SubHierarhy = new HierarchyCollection();
		public FileInfoCollection Items = new FileInfoCollection();
	}
}
