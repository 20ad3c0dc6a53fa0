using System.Collections;

namespace ClientApi.LocalBackup.HelperFunctionality
{
	/// <summary>
	/// Represents file system folder.
	/// </summary>
	internal sealed class Folder
	{
		/// <summary>
		/// Holds bare file names without their directory. The directory is kept once in FullPath.
		/// </summary>
		private ArrayList fileNames;
		private string fullPath;

		#region Constructor
		public Folder()
		{
			// Starts empty so that FileNames.Add works right after construction.
			fileNames = new ArrayList();
		}
		#endregion

		#region Properties

		/// <summary>
		/// List of files names (file last name). Excludes all sub folders.
		/// </summary>
		public ArrayList FileNames
		{
			get { return fileNames; }
			set { fileNames = value; }
		}

		/// <summary>
		/// Folder full name (i.c. path)
		/// </summary>
		public string FullPath
		{
			get { return fullPath; }
			set { fullPath = value; }
		}
		#endregion

	}
}
