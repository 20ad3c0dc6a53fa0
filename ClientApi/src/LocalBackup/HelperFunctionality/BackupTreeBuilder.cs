/*
 * Builds and reads a tree of FileSetNode objects that lists the folders and files to back up or
 * recover. SetItemsToBackup walks each folder path one segment at a time. It creates any missing
 * directory node and marks the last node explicitly selected. It then groups the files by parent
 * directory, builds each parent chain without selecting it, and adds the file names as file nodes.
 * GetItemsToBackup walks the tree depth first and turns every leaf back into a full path. All
 * steps share the root given to the constructor, and the first failing node call stops the work
 * and is returned as a ResultCode.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.IO;
using LocalBackupAPILib;

using ClientApi.LocalBackup.Converters;

namespace ClientApi.LocalBackup.HelperFunctionality
{
	/// <summary>
	/// Contains methods to modify FileSetNode object.
	/// </summary>
	internal sealed class BackupTreeBuilder
	{
		/// <summary>
		/// Root of the tree. Every path that is added or read starts here, and the root's own name
		/// is never part of a path.
		/// </summary>
		private FileSetNode root;

		/// <summary>
		/// Private, so an instance cannot be created without a root.
		/// </summary>
		private BackupTreeBuilder() {}

		internal BackupTreeBuilder(FileSetNode root)
		{
			this.root = root;
		}

		public ResultCode SetItemsToBackup(ArrayList folders, ArrayList files, bool isRecovery)
		{
			// Files are grouped first so that each parent directory chain is walked once per
			// directory, not once per file.
			Hashtable newFolders = CreateFolderListWithChildrenFiles(files);
			ResultCode result = ResultCode.Success;

			// Folders go in before files. The last node of each folder is marked explicitly
			// selected, and with isRecovery every directory node newly created on the way is
			// selected too.
			foreach (string folderPath in folders)
			{
				FileSetNode deepestChild;
				result = AddFolderToBackupTree(root, folderPath, out deepestChild, isRecovery, false);
				if (result != ResultCode.Success) 
					return result;
			}

			// Hashtable order is unspecified, so file groups do not reach the tree in the order of
			// the files list.
			foreach (string folderName in newFolders.Keys)
			{
				Folder folder = (Folder) newFolders[folderName];
				result = AddFilesToBackupTree(folder, isRecovery);
				if (result != ResultCode.Success) 
					return result;
			}

			return result;
		}

		public ResultCode GetItemsToBackup(out ArrayList/*<string>*/ folders, out ArrayList/*<string>*/ files)
		{
			folders = new ArrayList();
			files = new ArrayList();

			ErrorCode error = ErrorCode.ERROR_SUCCESS;
			// With no children both lists stay empty and Success is returned.
			int numberOfChildren = root.get_ChildCount(ref error);
			ResultCode result = Converter.Convert(error);
			if (result != ResultCode.Success)
				return result;

			if (numberOfChildren > 0)
			{
				// Starts from an empty path, so the root's own name never becomes part of a
				// returned path. Off Windows the top names lie in the root directory "/".
				result = GetItemsToBackup(root, ref folders, ref files, Environment.OSVersion.Platform != PlatformID.Win32NT ? "/" : "");
				if (result != ResultCode.Success)
					return result;
			}
			return ResultCode.Success;
		}
		
		private Hashtable CreateFolderListWithChildrenFiles(ArrayList files)
		{
			// Keyed by the parent directory's full path, compared as case-sensitive strings. For
			// example, "C:\a\x.txt" and "C:\a\y.txt" give one Folder "C:\a" holding x.txt and
			// y.txt.
			Hashtable folders = new Hashtable();
			foreach (string item in files)
			{
				// FileInfo resolves a relative path against the current directory, so the key is
				// an absolute directory path.
				FileInfo fileInfo = new FileInfo(item);
				object folder = folders[fileInfo.Directory.FullName];
				if (folder != null)
				{
					((Folder)folder).FileNames.Add(fileInfo.Name);
				}
				else
				{
					Folder newFolder = new Folder();
					newFolder.FullPath = fileInfo.Directory.FullName;
					newFolder.FileNames.Add(fileInfo.Name);
					folders.Add(newFolder.FullPath, newFolder);
				}
			}
			return folders;
		}

		private ResultCode AddFilesToBackupTree(Folder item, bool isRecovery)
		{
			FileSetNode deepestChild;
			ResultCode result = ResultCode.Success;
			// isRecovery false and isFolderForFile true build the parent chain without selecting
			// any directory on it, so only the file nodes can carry selection.
			this.AddFolderToBackupTree(root, item.FullPath, out deepestChild, false, true);
			foreach (string file in item.FileNames)
			{
				// deepestChild is the directory node for item.FullPath, or the deepest node
				// reached if building stopped early.
				result = AddFileToBackupTree(deepestChild, file, isRecovery);
				if (result != ResultCode.Success)
					return result;
			}
			return result;
		}

		private ResultCode AddFileToBackupTree(FileSetNode folderNode, string fileLastName, bool isRecovery)
		{
			FileSetNode child = null;
			ErrorCode error = ErrorCode.ERROR_SUCCESS;
			//check whether this file dose not exist in the branch of the file structure that represents a folder
			folderNode.GetChild(fileLastName, ref child, ref error);
			ResultCode result = Converter.Convert(error);

			if (result != ResultCode.Success)
			{
				folderNode.AddChild(ref child, ref error);
				result = Converter.Convert(error);
				if (result != ResultCode.Success)
					return result;

				child.set_Name(ref error, fileLastName);
				result = Converter.Convert(error);
				if (result != ResultCode.Success)
					return result;

				child.set_Type(ref error, FileSetNodeType.FileSetNodeType_File);
				result = Converter.Convert(error);
				if (result != ResultCode.Success)
					return result;
			    
				// Only a recovery marks files as explicitly selected. For a backup the file node
				// is added unselected.
				if (isRecovery)
				{
					child.set_IsExplicitlySelected(ref error, true);
					result = Converter.Convert(error);
					if (result != ResultCode.Success)
						return result;
				}
			}
			// When the child already exists, result stays Success, so adding the same file again
			// changes nothing.
			return result;
		}

		/// <summary>
		/// Make the branch of the file structure that represents a folder. Method creates branch from given node.
		/// </summary>
		/// <param name="node">Parent node</param>
		/// <param name="fullFolderName">Folder full name</param>
		/// <param name="deepestChild">The deepest child</param>
		private ResultCode AddFolderToBackupTree(FileSetNode node, string fullFolderName, out FileSetNode deepestChild, 
			bool isRecovery, bool isFolderForFile)
		{
			ResultCode result = ResultCode.Success;

			// Matches any leading slashes, then the first segment up to the next slash, then any
			// colons. "C:\Data\Docs" yields "C:", and "/home/u" yields "/home", which StripSlashes
			// turns into "home".
			Regex firstParentFolderRegex = new Regex(@"^[/\\]*[^/\\]*[:]*");
			string firstParentFolderString = firstParentFolderRegex.Match(fullFolderName).Value;
			firstParentFolderString = StripSlashes(firstParentFolderString);
			// An empty first segment means the path is used up, so node is the folder itself.
			if (firstParentFolderString != null && firstParentFolderString != string.Empty)
			{
				FileSetNode child = null;
				ErrorCode error = ErrorCode.ERROR_SUCCESS;

				// A GetChild failure is treated as a missing directory, and the node is created.
				node.GetChild(firstParentFolderString, ref child, ref error);
				if (error != ErrorCode.ERROR_SUCCESS)
				{
					result = AddChildFolderToNode(node, firstParentFolderString, out child, isRecovery);
					if (result != ResultCode.Success)
					{
						// If creating the node fails, the walk stops at the parent. For a folder
						// request the parent is selected instead, and the result of that call is
						// returned.
						deepestChild = node;
						if (isFolderForFile)
							return result;
						node.set_IsExplicitlySelected(ref error, true);
						result = Converter.Convert(error);
						return result;
					}
				}

				// Group 2 is the rest after the first segment, keeping its leading separator.
				// "C:\Data\Docs" gives "\Data\Docs", then "\Docs", then "", which ends the
				// recursion at the Docs node.
				Regex nextFolders = new Regex(@"^([/\\]*[^/\\]*[:]*)(.*)$");
				string nextFoldersString = nextFolders.Match(fullFolderName).Groups[2].Value;

				result = AddFolderToBackupTree(child, nextFoldersString, out deepestChild, isRecovery, isFolderForFile);
			}
			else
			{
				deepestChild = node;
				// Folder requests select their last node; parents built for files do not.
				if (!isFolderForFile)
				{
					ErrorCode error = ErrorCode.ERROR_SUCCESS;
					node.set_IsExplicitlySelected(ref error, true);
					result = Converter.Convert(error);
					if (result != ResultCode.Success)
						return result;
				}
			}
			return result;
		}

		private ResultCode AddChildFolderToNode(FileSetNode parentNode, string folderName, 
			out FileSetNode child, bool isRecovery)
		{
			ErrorCode error = ErrorCode.ERROR_SUCCESS;
			child = null;
			parentNode.AddChild(ref child, ref error);
			ResultCode result = Converter.Convert(error);
			if (result != ResultCode.Success)
				return result;

			// The stored name has no slashes, so later GetChild calls with a stripped segment find
			// it.
			child.set_Name(ref error, StripSlashes(folderName));
			result = Converter.Convert(error);
			if (result != ResultCode.Success)
				return result;

			child.set_Type(ref error, FileSetNodeType.FileSetNodeType_Directory);
			result = Converter.Convert(error);
			if (result != ResultCode.Success)
				return result;

			if (isRecovery)
			{
				child.set_IsExplicitlySelected(ref error, true);
				result = Converter.Convert(error);
			}
			return result;
		}

		/// <summary>
		/// Depth-first walk in which inner nodes only extend the path and only leaves are reported,
		/// so a directory with children is never listed itself. Trace: root, then "C:", then
		/// "Data", then "a.txt" builds "C:", then "C:\Data", and adds "C:\Data\a.txt" to files.
		/// </summary>
		private ResultCode GetItemsToBackup(FileSetNode node, ref ArrayList folders, ref ArrayList files, string fullPath)
		{
			ErrorCode error = ErrorCode.ERROR_SUCCESS;
			int numberofChildren = node.get_ChildCount(ref error);
			ResultCode result = Converter.Convert(error);
			if (result != ResultCode.Success)
				return result;

			if (numberofChildren > 0)
			{
				// The root adds no separator. On Windows paths therefore start with the drive
				// segment; elsewhere they start with the "/" passed in.
				if (node != root)
					fullPath += Path.DirectorySeparatorChar;
				// get_NextChild takes no argument, so its position follows from this
				// get_FirstChild call. The loop below makes numberofChildren - 1 further calls.
				FileSetNode child = node.get_FirstChild(ref error);
				result = Converter.Convert(error);
				if (result != ResultCode.Success)
					return result;
				string name = child.get_Name(ref error);
				result = Converter.Convert(error);
				if (result != ResultCode.Success)
					return result;
				result = GetItemsToBackup(child, ref folders, ref files, fullPath + name);
				if (result != ResultCode.Success)
					return result;

				for (int i = 1; i < numberofChildren; i++)
				{
					FileSetNode nextChild = node.get_NextChild(ref error);
					result = Converter.Convert(error);
					if (result != ResultCode.Success)
						return result;
					string nextName = nextChild.get_Name(ref error);
					result = Converter.Convert(error);
					if (result != ResultCode.Success)
						return result;
					result = GetItemsToBackup(nextChild, ref folders, ref files, fullPath + nextName);	
					if (result != ResultCode.Success)
						return result;
				}
			}
			else
			{
				FileSetNodeType type = node.get_Type(ref error);
				result = Converter.Convert(error);
				if (result != ResultCode.Success)
					return result;
				string name = node.get_Name(ref error);
				result = Converter.Convert(error);
				if (result != ResultCode.Success)
					return result;
				// An empty directory leaf goes to folders. A leaf of any other type ends the walk
				// with LBAPI_UnknownError.
				switch (type)
				{
					case FileSetNodeType.FileSetNodeType_File:
						files.Add(fullPath);
						break;
					case FileSetNodeType.FileSetNodeType_Directory:
						folders.Add(fullPath);
						break;
					default:
						result = ResultCode.LBAPI_UnknownError;
						return result;
				}
			}
			return result;
		}

		/// <summary>
		/// Removes every backslash and forward slash anywhere in the name, not only at the ends.
		/// </summary>
		private string StripSlashes(string name)
		{
			string result;

			result = name.Replace("\\", "");
			result = result.Replace("/", "");

			return result;
		}
	}
}
