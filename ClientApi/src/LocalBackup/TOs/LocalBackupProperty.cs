using System;
using System.Runtime.InteropServices;

using ClientApi.LocalBackup;
using ClientApi.LocalBackup.TOs;
using ClientApi.LocalBackup.BOs;
using ClientApi.LocalBackup.HelperFunctionality;

namespace ClientApi.LocalBackup.TOs
{
	/// <summary>
	/// Set of properties for using while backing up.
	/// </summary>
	[Guid("7B969956-F966-486e-8544-04DC8100F36C")]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class LocalBackupProperty : ILocalBackupProperty
	{
		/// <summary>
		/// Each element is one criterion; the remarks on CustomFilterCriteria show the
		/// pipe-separated form.
		/// </summary>
		string[]			customFilterCriteria;

        bool				excludeSystemFilesAndFolders;
		bool				excludeHiddenFilesAndFolders;
		bool				exludeByCustomFilterCriteria;

		string				password;

		//Additional properties
		ulong				splittingSize;
		LocalThreadPriority	threadPriority;
		LocalCompressionLevel		compressionLevel;

		/// <summary>
		/// Compression level.
		/// </summary>
		public LocalCompressionLevel	CompressionLevel
		{
			get
			{
				return compressionLevel;
			}
			set
			{
				compressionLevel = value;
			}
		}

		/// <summary>
		/// Thread priority.
		/// </summary>
		public LocalThreadPriority	ThreadPriority
		{
			get
			{
				return threadPriority;
			}
			set
			{
				threadPriority = value;
			}
		}

		/// <summary>
		/// Splitting size.
		/// </summary>
		public ulong		SplittingSize
		{
			get
			{
				return splittingSize;
			}
			set
			{
				splittingSize = value;
			}
		}

		/// <summary>
		/// Password for Backup set file.
		/// </summary>
		/// <remarks>
		/// Password may be used - if empty string passed password is not used.
		/// </remarks>
		public string		Password
		{
			get
			{
				return password;
			}
			set
			{
				password = value;
			}
		}

		/// <summary>
		/// Exclude hidden files and folders for current user from backup.
		/// </summary>
		public bool			ExcludeHiddenFilesAndFolders
		{
			get
			{
				return excludeHiddenFilesAndFolders;
			}
			set
			{
				excludeHiddenFilesAndFolders = value;
			}
		}
        
		/// <summary>
		/// Exclude system files and folders.
		/// </summary>
		public bool			ExcludeSystemFilesAndFolders
		{
			get
			{
				return excludeSystemFilesAndFolders;
			}
			set
			{
				excludeSystemFilesAndFolders = value;
			}
		}
		
		/// <summary>
		/// Exclude file-structure items by custom filter criteria.
		/// </summary>
		public bool			ExludeByCustomFilterCriteria
		{
			get
			{
				return exludeByCustomFilterCriteria;
			}
			set
			{
				exludeByCustomFilterCriteria = value;
			}
		}

		/// <summary>
		/// Array of custom filter criteria-es.
		/// </summary>
		/// <remarks>
		/// Use syntax like <i>file.doc|*.doc|file?.doc</i> - it means that three
		/// criteria-es used: <i>file.doc</i> - match strictly; <i>*.doc</i> - match
		/// symbols; <i>file?.doc</i> - match only one symbol.
		/// </remarks>
		public string[]		CustomFilterCriteria
		{
			get
			{
				return customFilterCriteria;
			}
			set
			{
				customFilterCriteria = value;
			}
		}

		/// <summary>
		/// Constructor. Creates <see cref="LocalBackupProperty"/> object.
		/// </summary>
		public LocalBackupProperty()
		{}

		
	} // class LocalBackupProperty
} // namespace ClientApi.LocalBackup.TOs
