using System.Collections;
using ClientApi.LocalBackup.BOs;

namespace ClientApi.LocalBackup
{
	/// <summary>
	/// This interface defines all the methods of LocalBackupSet API.
	/// </summary>
	internal interface IBackupSet
	{
		/// <summary>
		/// Set backup type.
		/// </summary>
		/// <param name="type">Backup type.</param>
		/// <returns></returns>
		void SetBackupType(LocalBackupType type);

		/// <summary>
		/// Set backup file name.
		/// </summary>
		/// <param name="fullPath">Backup file name.</param>
		/// <returns></returns>
		void SetBackupFileName(string fullPath);

		/// <summary>
		/// Set compression level.
		/// </summary>
		/// <param name="level">Compression level.</param>
		/// <returns></returns>
		void SetCompressionLevel(LocalCompressionLevel level);

		/// <summary>
		/// Set backup thread priority.
		/// </summary>
		/// <param name="priority">Backup thread priority.</param>
		/// <returns></returns>
		void SetBackupThreadPriority(LocalThreadPriority priority);

		/// <summary>
		/// Set splitting size.
		/// </summary>
		/// <param name="size">Splittinggggsize.</param>
		/// <returns></returns>
		void SetSplittingSize(ulong size);

		/// <summary>
		/// Set password.
		/// </summary>
		/// <param name="password">Password.</param>
		/// <returns></returns>
		void SetPassword(string password);
		
		
		/// <summary>
		/// Set backup filter.
		/// </summary>
		/// <param name="excludeHiddenFilesAndFolders">Exclude hidden files and folders.</param>
		/// <param name="excludeSystemFilesAndFolders">Exclude system files and folders.</param>
		/// <param name="excludeFilesAndFoldersByCriteria">Exclude files and folders by criteria.</param>
		/// <param name="criteria">Filter criteria.</param>
		void SetFilter(bool excludeHiddenFilesAndFolders, bool excludeSystemFilesAndFolders, bool excludeFilesAndFoldersByCriteria, ArrayList criteria);

		/// <summary>
		/// Set files and folders to protect.
		/// </summary>
		/// <param name="files">Files to protect.</param>
		/// <param name="folders">Folders to protect.</param>
		/// <returns></returns>
		void SetItemsToBackup(string[] files, string[] folders);

		/// <summary>
		/// Save backupSet to local file.
		/// </summary>
		/// <param name="backupSetFileName">Backup set file full name.</param>
		/// <returns></returns>
		ResultCode SaveBackupSet(out string backupSetFileName);

		/// <summary>
		/// Get backup type.
		/// </summary>
		/// <param name="type">Backup type.</param>
		/// <returns></returns>
		ResultCode GetBackupType(out LocalBackupType type);

		/// <summary>
		/// Get files and folders to protect.
		/// </summary>
		/// <param name="files">Files to protect.</param>
		/// <param name="folders">Folders to protect.</param>
		/// <returns></returns>
		ResultCode GetItemsToBackup(out string[] files, out string[] folders);

		/// <summary>
		/// Get backup filter.
		/// </summary>
		/// <param name="excludeHiddenFilesAndFolders">Exclude hidden files and folders.</param>
		/// <param name="excludeSystemFilesAndFolders">Exclude system files and folders.</param>
		/// <param name="excludeFilesAndFoldersByCriteria">Exclude files and folders by criteria.</param>
		/// <param name="criteria">Filter criteria.</param>
		ResultCode GetFilter(out bool excludeHiddenFilesAndFolders, out bool excludeSystemFilesAndFolders, 
			out bool excludeFilesAndFoldersByCriteria,out ArrayList criteria);

		/// <summary>
		/// Check if backup set is password protected.
		/// </summary>
		/// <param name="isPasswordProtected">Specifies whether backup set is password protected.</param>
		/// <returns></returns>
		ResultCode IsPasswordProtection(out bool isPasswordProtected);

		/// <summary>
		/// Get compression level.
		/// </summary>
		/// <param name="level">Compression level.</param>
		/// <returns></returns>
		ResultCode GetCompressionLevel(out LocalCompressionLevel level);

		/// <summary>
		/// Get backup thread priority.
		/// </summary>
		/// <param name="priority">Backup thread priority.</param>
		/// <returns></returns>
		ResultCode GetBackupThreadPriority(out LocalThreadPriority priority);

		/// <summary>
		/// Get splitting size.
		/// </summary>
		/// <param name="size">Splitting size.</param>
		/// <returns></returns>
		ResultCode GetSplittingSize(out ulong size);
	}
}
