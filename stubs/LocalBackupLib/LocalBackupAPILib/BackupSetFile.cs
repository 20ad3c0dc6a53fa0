// Part of the stand-in for the COM library LocalBackupAPILib (the local backup engine), which is
// not part of the project: the backup set file, a plain XML file, and the archives it owns.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace LocalBackupAPILib
{
	/// <summary>
	/// One backed-up file: its size and time when it was stored, and the archive part that holds it.
	/// </summary>
	internal class BackupEntry
	{
		internal string Path;
		internal long Time;
		internal long Size;
		internal int Part;
	}

	/// <summary>
	/// The set file holds the file set tree, the settings, and the list of stored files. Each backup
	/// writes one zip archive beside it, "&lt;set name&gt;_&lt;n&gt;.zip": a full backup is part 1
	/// (older parts go), an incremental one the next number, holding only the changed files.
	/// </summary>
	internal class BackupSetFile
	{
		internal string FileName;
		internal BackupType Type = BackupType.BackupTypeFull;
		internal CompressionLevel Compression = CompressionLevel.CompressionLevelNormal;
		internal ThreadPriority Priority = ThreadPriority.ThreadPriority_Normal;
		internal string PasswordHash = "";
		internal bool Splitting;
		internal ulong SplittingSize;
		internal bool ExcludeHidden;
		internal bool ExcludeSystem;
		internal bool CustomFilterEnabled;
		internal string[] CustomFilter = new string[0];
		internal FileSetNodeClass Root = new FileSetNodeClass();
		/// <summary>Number of the last archive part written; 0 before the first backup.</summary>
		internal int Parts;
		/// <summary>BackupState suffix of the last backup: "", "Warning" (some files failed) or "Error".</summary>
		internal string LastResult = "";
		internal Dictionary<string, BackupEntry> Files = new Dictionary<string, BackupEntry>();

		internal static string Hash(string password)
		{
			if (String.IsNullOrEmpty(password))
				return "";
			using (SHA256 sha = SHA256.Create())
				return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(password)));
		}

		internal static BackupSetFile Load(string fileName, out ErrorCode e)
		{
			if (String.IsNullOrEmpty(fileName))
			{
				e = ErrorCode.ERROR_INVALID_PARAMETER_VALUE;
				return null;
			}
			if (Directory.Exists(fileName))
			{
				e = ErrorCode.ERROR_FILE_IS_DIRECTORY;
				return null;
			}
			if (!File.Exists(fileName))
			{
				e = ErrorCode.ERROR_CANNOT_OPEN_BACKUP_SET_OR_PART;
				return null;
			}
			XElement root;
			try
			{
				root = XElement.Load(fileName);
			}
			catch (System.Xml.XmlException)
			{
				e = ErrorCode.ERROR_FILE_IS_NOT_BACKUP_SET;
				return null;
			}
			catch (IOException)
			{
				e = ErrorCode.ERROR_CANNOT_READ_BACKUP_SET;
				return null;
			}
			if (root.Name != "BackupSet")
			{
				e = ErrorCode.ERROR_FILE_IS_NOT_BACKUP_SET;
				return null;
			}
			BackupSetFile set = new BackupSetFile();
			set.FileName = Path.GetFullPath(fileName);
			set.Type = (BackupType)Enum.Parse(typeof(BackupType), (string)root.Attribute("Type"));
			set.Compression = (CompressionLevel)Enum.Parse(typeof(CompressionLevel), (string)root.Attribute("Compression"));
			set.Priority = (ThreadPriority)Enum.Parse(typeof(ThreadPriority), (string)root.Attribute("Priority"));
			set.PasswordHash = (string)root.Attribute("Password");
			set.Splitting = (bool)root.Attribute("Splitting");
			set.SplittingSize = (ulong)root.Attribute("SplittingSize");
			set.ExcludeHidden = (bool)root.Attribute("ExcludeHidden");
			set.ExcludeSystem = (bool)root.Attribute("ExcludeSystem");
			set.CustomFilterEnabled = (bool)root.Attribute("CustomFilter");
			set.Parts = (int)root.Attribute("Parts");
			set.LastResult = (string)root.Attribute("LastResult");
			List<string> filter = new List<string>();
			foreach (XElement item in root.Elements("Filter"))
				filter.Add(item.Value);
			set.CustomFilter = filter.ToArray();
			set.Root = FileSetNodeClass.FromXml(root.Element("Node"));
			foreach (XElement item in root.Elements("File"))
			{
				BackupEntry entry = new BackupEntry();
				entry.Path = (string)item.Attribute("Path");
				entry.Time = (long)item.Attribute("Time");
				entry.Size = (long)item.Attribute("Size");
				entry.Part = (int)item.Attribute("Part");
				set.Files[entry.Path] = entry;
			}
			e = ErrorCode.NO_ERROR;
			return set;
		}

		internal void Save(string fileName)
		{
			FileName = Path.GetFullPath(fileName);
			XElement root = new XElement("BackupSet",
				new XAttribute("Type", Type), new XAttribute("Compression", Compression), new XAttribute("Priority", Priority),
				new XAttribute("Password", PasswordHash), new XAttribute("Splitting", Splitting), new XAttribute("SplittingSize", SplittingSize),
				new XAttribute("ExcludeHidden", ExcludeHidden), new XAttribute("ExcludeSystem", ExcludeSystem),
				new XAttribute("CustomFilter", CustomFilterEnabled), new XAttribute("Parts", Parts), new XAttribute("LastResult", LastResult));
			foreach (string item in CustomFilter)
				root.Add(new XElement("Filter", item));
			root.Add(Root.ToXml());
			foreach (BackupEntry entry in Files.Values)
				root.Add(new XElement("File", new XAttribute("Path", entry.Path), new XAttribute("Time", entry.Time),
					new XAttribute("Size", entry.Size), new XAttribute("Part", entry.Part)));
			Directory.CreateDirectory(Path.GetDirectoryName(FileName));
			root.Save(FileName);
		}

		internal string PartPath(int part)
		{
			return Path.Combine(Path.GetDirectoryName(FileName), Path.GetFileNameWithoutExtension(FileName) + "_" + part + ".zip");
		}

		/// <summary>Deletes the archive parts (and their split pieces) from part "from" on.</summary>
		internal void DeleteParts(int from)
		{
			for (int part = from; part <= Parts; part++)
				foreach (string piece in ArchivePieces(PartPath(part), true))
					File.Delete(piece);
		}

		/// <summary>
		/// An archive, or its split pieces "&lt;archive&gt;.001", ".002", ... when it was split.
		/// </summary>
		internal static List<string> ArchivePieces(string archive, bool withWhole)
		{
			List<string> pieces = new List<string>();
			if (withWhole && File.Exists(archive))
				pieces.Add(archive);
			for (int i = 1; File.Exists(archive + "." + i.ToString("000")); i++)
				pieces.Add(archive + "." + i.ToString("000"));
			return pieces;
		}

		/// <summary>
		/// The files of the chosen items that pass the exclusion filters. A chosen item that cannot
		/// be found, or a folder that cannot be read, is handed to "failed".
		/// </summary>
		internal List<FileInfo> CollectFiles(Action<Exception, string> failed)
		{
			List<Regex> patterns = new List<Regex>();
			if (CustomFilterEnabled)
				foreach (string item in CustomFilter)
					if (item.Trim() != "")
						patterns.Add(new Regex("^" + Regex.Escape(item.Trim()).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase));
			List<FileInfo> files = new List<FileInfo>();
			List<KeyValuePair<string, FileSetNodeType>> leaves = new List<KeyValuePair<string, FileSetNodeType>>();
			Root.GetLeaves(null, leaves);
			foreach (KeyValuePair<string, FileSetNodeType> leaf in leaves)
			{
				if (File.Exists(leaf.Key))
				{
					FileInfo file = new FileInfo(leaf.Key);
					if (!Excluded(file, patterns))
						files.Add(file);
				}
				else if (Directory.Exists(leaf.Key))
					CollectFolder(new DirectoryInfo(leaf.Key), patterns, files, failed);
				else
					failed(new FileNotFoundException(), leaf.Key);
			}
			return files;
		}

		void CollectFolder(DirectoryInfo folder, List<Regex> patterns, List<FileInfo> files, Action<Exception, string> failed)
		{
			FileSystemInfo[] items;
			try
			{
				items = folder.GetFileSystemInfos();
			}
			catch (Exception ex)
			{
				if (!(ex is IOException || ex is UnauthorizedAccessException))
					throw;
				failed(ex, folder.FullName);
				return;
			}
			foreach (FileSystemInfo item in items)
			{
				if (Excluded(item, patterns))
					continue;
				if (item is DirectoryInfo)
					CollectFolder((DirectoryInfo)item, patterns, files, failed);
				else
					files.Add((FileInfo)item);
			}
		}

		bool Excluded(FileSystemInfo item, List<Regex> patterns)
		{
			if (ExcludeHidden && (item.Attributes & FileAttributes.Hidden) != 0)
				return true;
			if (ExcludeSystem && (item.Attributes & FileAttributes.System) != 0)
				return true;
			foreach (Regex pattern in patterns)
				if (pattern.IsMatch(item.Name))
					return true;
			return false;
		}

		/// <summary>
		/// Opens an archive for reading; split pieces are joined into a temporary file first. Null
		/// when neither the archive nor its pieces exist.
		/// </summary>
		internal static ZipArchive OpenArchive(string archive)
		{
			if (File.Exists(archive))
				return ZipFile.OpenRead(archive);
			List<string> pieces = ArchivePieces(archive, false);
			if (pieces.Count == 0)
				return null;
			FileStream joined = new FileStream(Path.GetTempFileName(), FileMode.Create, FileAccess.ReadWrite, FileShare.None, 4096, FileOptions.DeleteOnClose);
			foreach (string piece in pieces)
				using (FileStream source = File.OpenRead(piece))
					source.CopyTo(joined);
			joined.Position = 0;
			return new ZipArchive(joined, ZipArchiveMode.Read);
		}

		/// <summary>Cuts an archive into pieces of the given size and deletes the whole.</summary>
		internal static void SplitArchive(string archive, ulong size)
		{
			byte[] buffer = new byte[65536];
			using (FileStream source = File.OpenRead(archive))
				for (int i = 1; source.Position < source.Length; i++)
					using (FileStream piece = File.Create(archive + "." + i.ToString("000")))
					{
						long left = (long)size;
						int read;
						while (left > 0 && (read = source.Read(buffer, 0, (int)Math.Min(buffer.Length, left))) > 0)
						{
							piece.Write(buffer, 0, read);
							left -= read;
						}
					}
			File.Delete(archive);
		}

		/// <summary>The Win32 error code of a failed file, as the callers' sinks expect it.</summary>
		internal static int Win32Code(Exception ex)
		{
			const int ERROR_GEN_FAILURE = 31;
			return (ex.HResult & unchecked((int)0xFFFF0000)) == unchecked((int)0x80070000) ? ex.HResult & 0xFFFF : ERROR_GEN_FAILURE;
		}

		/// <summary>The archive entry name of a path: its names joined by '/', "C:\a.txt" gives "C:/a.txt".</summary>
		internal static string EntryName(string path)
		{
			return String.Join("/", FileSetNodeClass.Split(path));
		}

		/// <summary>The original path of an archive entry name.</summary>
		internal static string PathOfEntry(string entryName)
		{
			if (Path.DirectorySeparatorChar == '/')
				return "/" + entryName;
			return entryName.Replace('/', '\\');
		}
	}
}
