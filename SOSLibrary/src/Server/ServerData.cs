using System;
using System.IO;

namespace SOSLibrary.SosClasses
{
	/// <summary>
	/// The stored files of one computer (the search of Proxy.GetBackupList).
	/// </summary>
	public class SmallBackup
	{
		public string ComputerName;
		public Disk[] Disks;
	}

	/// <summary>
	/// A disk of a computer: the stored files at its root and the folders that hold stored files.
	/// Either array may be null.
	/// </summary>
	public class Disk
	{
		public string DiskName;
		public _File[] Files;
		public Folder[] Folders;
	}

	/// <summary>
	/// A folder: one with stored files (Files) or one of the computer's own folders.
	/// </summary>
	public class Folder
	{
		public string FolderName;
		public _File[] Files;

		public Folder(string path, Account account)
		{
			FolderName = path;
		}

		/// <summary>
		/// The size shown for the folder: of its stored files, or of the folder on this computer.
		/// </summary>
		public string GetFolderSize
		{
			get
			{
				long size = 0;
				if (Files != null)
				{
					foreach (_File file in Files)
						size += file.FileSize * 1024;
				}
				else if (Directory.Exists(FolderName))
				{
					foreach (string file in Directory.GetFiles(FolderName, "*", SearchOption.AllDirectories))
						size += new FileInfo(file).Length;
				}
				return Account.SizeText(size);
			}
		}
	}

	/// <summary>
	/// A stored file with its versions, the newest last. FileSize is in KB (of the newest version).
	/// </summary>
	public class _File
	{
		public string FileName;
		public string FullName;
		public long FileSize;
		public FileVersion[] FileVersions;

		public string GetFileSize
		{
			get { return Account.SizeText(FileSize * 1024); }
		}

		public override string ToString()
		{
			return FileName;
		}
	}

	/// <summary>
	/// A stored version: VlistPK names the file on the server, DeltaPK this version's content.
	/// </summary>
	public class FileVersion
	{
		public string VlistPK;
		public string DeltaPK;
		public int VersionNumber;
		public DateTime VersionDate;
		/// <summary>Size in KB.</summary>
		public long Size;
	}

	/// <summary>
	/// A folder in the tree of stored files: its full path and its own name.
	/// </summary>
	public class RecoverObject
	{
		public string FullName;
		public string ShortName;

		public RecoverObject(string fullName, string shortName)
		{
			FullName = fullName;
			ShortName = shortName;
		}

		public override string ToString()
		{
			return ShortName;
		}
	}

	/// <summary>
	/// The space of an account in bytes, as Account.CalculateUsedSpace gives it.
	/// </summary>
	public class DiskSpace
	{
		public long UsedSpace;
		public long AccountSpace;

		public DiskSpace(long usedSpace, long accountSpace)
		{
			UsedSpace = usedSpace;
			AccountSpace = accountSpace;
		}
	}
}
