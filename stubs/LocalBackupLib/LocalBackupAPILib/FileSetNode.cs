// Stand-in for the FileSetNode interface of the COM library LocalBackupAPILib (the local backup
// engine), which is not part of the project: one node of a backup set's file set tree.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace LocalBackupAPILib
{
	public interface FileSetNode
	{
		int get_ChildCount(ref ErrorCode e);
		/// <summary>A missing child gives ERROR_NO_OBJECTS_WERE_FOUND and a null node.</summary>
		void GetChild(string name, ref FileSetNode child, ref ErrorCode e);
		/// <summary>Adds an empty child and hands it back.</summary>
		void AddChild(ref FileSetNode child, ref ErrorCode e);
		string get_Name(ref ErrorCode e);
		void set_Name(ref ErrorCode e, string name);
		FileSetNodeType get_Type(ref ErrorCode e);
		void set_Type(ref ErrorCode e, FileSetNodeType type);
		void set_IsExplicitlySelected(ref ErrorCode e, bool selected);
		/// <summary>get_FirstChild and get_NextChild walk the children with a cursor kept on this node.</summary>
		FileSetNode get_FirstChild(ref ErrorCode e);
		FileSetNode get_NextChild(ref ErrorCode e);
		void RemoveAllChildren(ref ErrorCode e);
	}

	/// <summary>
	/// The chosen items of a set are the leaves of the tree: a file leaf is that file, a directory
	/// leaf is the directory with all it holds. A node with children counts only through them.
	/// Paths split into one node per name: "C:\Data\a.txt" is C: / Data / a.txt, "/home/a.txt" is
	/// home / a.txt.
	/// </summary>
	internal class FileSetNodeClass : FileSetNode
	{
		internal string Name = "";
		internal FileSetNodeType Type = FileSetNodeType.FileSetNodeType_Directory;
		internal bool Selected;
		internal readonly List<FileSetNodeClass> Children = new List<FileSetNodeClass>();
		int cursor;

		static readonly StringComparison NameComparison = Path.DirectorySeparatorChar == '\\' ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;

		public int get_ChildCount(ref ErrorCode e) { e = ErrorCode.NO_ERROR; return Children.Count; }

		public void GetChild(string name, ref FileSetNode child, ref ErrorCode e)
		{
			child = Find(name);
			e = child == null ? ErrorCode.ERROR_NO_OBJECTS_WERE_FOUND : ErrorCode.NO_ERROR;
		}

		public void AddChild(ref FileSetNode child, ref ErrorCode e)
		{
			FileSetNodeClass node = new FileSetNodeClass();
			Children.Add(node);
			child = node;
			e = ErrorCode.NO_ERROR;
		}

		public string get_Name(ref ErrorCode e) { e = ErrorCode.NO_ERROR; return Name; }

		public void set_Name(ref ErrorCode e, string name)
		{
			e = String.IsNullOrEmpty(name) ? ErrorCode.ERROR_INCORRECT_NAME : ErrorCode.NO_ERROR;
			if (e == ErrorCode.NO_ERROR)
				Name = name;
		}

		public FileSetNodeType get_Type(ref ErrorCode e) { e = ErrorCode.NO_ERROR; return Type; }
		public void set_Type(ref ErrorCode e, FileSetNodeType type) { Type = type; e = ErrorCode.NO_ERROR; }
		public void set_IsExplicitlySelected(ref ErrorCode e, bool selected) { Selected = selected; e = ErrorCode.NO_ERROR; }

		public FileSetNode get_FirstChild(ref ErrorCode e)
		{
			cursor = 0;
			return get_NextChild(ref e);
		}

		public FileSetNode get_NextChild(ref ErrorCode e)
		{
			if (cursor >= Children.Count)
			{
				e = ErrorCode.ERROR_NO_OBJECTS_WERE_FOUND;
				return null;
			}
			e = ErrorCode.NO_ERROR;
			return Children[cursor++];
		}

		public void RemoveAllChildren(ref ErrorCode e) { Children.Clear(); e = ErrorCode.NO_ERROR; }

		internal FileSetNodeClass Find(string name)
		{
			foreach (FileSetNodeClass child in Children)
				if (String.Equals(child.Name, name, NameComparison))
					return child;
			return null;
		}

		internal static string[] Split(string path)
		{
			return path.Split(new char[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
		}

		/// <summary>
		/// Adds the path as a chosen leaf under this node, making the folders on the way. A path in
		/// a chosen folder adds nothing; a chosen folder drops the items chosen inside it.
		/// </summary>
		internal void AddPath(string path, FileSetNodeType type)
		{
			FileSetNodeClass node = this;
			foreach (string name in Split(path))
			{
				FileSetNodeClass child = node.Find(name);
				if (child == null)
				{
					child = new FileSetNodeClass();
					child.Name = name;
					node.Children.Add(child);
				}
				else if (child.Selected && child.Children.Count == 0 && child.Type == FileSetNodeType.FileSetNodeType_Directory)
					return;
				node = child;
			}
			node.Type = type;
			node.Selected = true;
			if (type == FileSetNodeType.FileSetNodeType_Directory)
				node.Children.Clear();
		}

		/// <summary>Whether one of the chosen items holds the file of this path.</summary>
		internal bool Covers(string path)
		{
			FileSetNodeClass node = this;
			foreach (string name in Split(path))
			{
				node = node.Find(name);
				if (node == null)
					return false;
				if (node.Children.Count == 0)
					return true;
			}
			return false;
		}

		/// <summary>The chosen items as full paths with their node type.</summary>
		internal void GetLeaves(string parentPath, List<KeyValuePair<string, FileSetNodeType>> leaves)
		{
			foreach (FileSetNodeClass child in Children)
			{
				string path = parentPath == null ? FirstName(child.Name) : Path.Combine(parentPath, child.Name);
				if (child.Children.Count == 0)
					leaves.Add(new KeyValuePair<string, FileSetNodeType>(path, child.Type));
				else
					child.GetLeaves(path, leaves);
			}
		}

		/// <summary>The first name of a path: a drive gets its separator, elsewhere the root comes first.</summary>
		static string FirstName(string name)
		{
			if (Path.DirectorySeparatorChar == '/')
				return "/" + name;
			return name.EndsWith(":") ? name + "\\" : name;
		}

		internal XElement ToXml()
		{
			XElement element = new XElement("Node", new XAttribute("Name", Name), new XAttribute("Type", Type), new XAttribute("Selected", Selected));
			foreach (FileSetNodeClass child in Children)
				element.Add(child.ToXml());
			return element;
		}

		internal static FileSetNodeClass FromXml(XElement element)
		{
			FileSetNodeClass node = new FileSetNodeClass();
			node.Name = (string)element.Attribute("Name");
			node.Type = (FileSetNodeType)Enum.Parse(typeof(FileSetNodeType), (string)element.Attribute("Type"));
			node.Selected = (bool)element.Attribute("Selected");
			foreach (XElement child in element.Elements("Node"))
				node.Children.Add(FromXml(child));
			return node;
		}
	}
}
