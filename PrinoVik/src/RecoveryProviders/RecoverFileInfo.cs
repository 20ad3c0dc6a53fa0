using System;

namespace PrinoVik.RecoveryProviders
{
	/// <summary>
	/// Информация о файле
	/// </summary>
	public class RecoverFileInfo
	{
		public RecoverFileInfo()
		{
		}

		/// <summary>
		/// Полное имя файла. с путями папок и устройств
		/// </summary>
		public string FullPath
		{
			get
			{
				return this.fullPath;
			}
			set
			{
				this.fullPath = value;
				// Marks the cached FileName stale so it is re-derived from the new path on next
				// read.
				this.invalidFileName = true;
			}
		}

		/// <summary>
		/// Имя файла без путей
		/// </summary>
		public string FileName
		{
			get
			{
				if (this.invalidFileName)
				{
					// Takes the text after the last backslash: "C:\A\b.txt" gives "b.txt"; a path
					// with no backslash is used whole.
					int i = fullPath.LastIndexOf("\\");
					if (i != -1)
					{
						fileName = fullPath.Substring(i + 1, fullPath.Length - i - 1);
					}
					else
					{
						fileName = fullPath;
					}
					invalidFileName = false;
				}
				return this.fileName;
			}
		}

		/// <summary>
		/// Индекс текущей версии в коллекции версий (Versions)
		/// </summary>
		public int CurrentIndex
		{
			get
			{
				return this.currentIndex;
			}
			set
			{
				this.currentIndex = value;
			}
		}

		/// <summary>
		/// Информация о текущей версии версии файла
		/// </summary>
		public VersionInfo CurrentVersion
		{
			get
			{
				// Throws if Versions was never read, since the collection is created lazily there.
				return this.versions[this.currentIndex];
			}
			set
			{
				// Matches by reference and throws when the version is not in this file's
				// collection.
				int i =	-1;
				foreach (VersionInfo versionInfo in this.versions)
				{
					i ++;
					if (versionInfo == value)
					{
						this.currentIndex = i;
						return;
					}
				}
				throw new ArgumentException("Version not found.", "value");
			}
		}
		
		/// <summary>
		/// Коллекция версий файла
		/// </summary>
		public VersionInfoCollection Versions
		{
			get
			{
				if (this.versions == null)
				{
					this.versions = new VersionInfoCollection(this);
				}
				return this.versions;
			}
		}

		private string fullPath;
		private string fileName;
		private int currentIndex;
		private VersionInfoCollection versions;
		private bool invalidFileName = true;

		public override string ToString()
		{
			return FullPath;
		}
	}
}
