using System;
using System.IO;
using System.Collections;
using System.Runtime.InteropServices;

using ClientApi.LocalBackup.BOs;
using ClientApi.LocalBackup.TOs;
using ClientApi.LocalBackup.HelperFunctionality;

using LanriVo;
using SOSAccount						= SOSLibrary.Account;
using RenroZo;

namespace ClientApi.LocalBackup
{
	/// <summary>
	/// LocalBackupApi class. Implements ILocalBackupApi interface.
	/// </summary>
	[Guid("13FE2000-EB0C-4289-A0D6-9436FBF01239")]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class LocalBackupApi : ILocalBackupApi
	{
		/// <summary>
		/// Keyed by the full path from FileInfo.FullName, so relative and absolute spellings of one
		/// set share an entry; holds only backups that are still running.
		/// </summary>
		private Hashtable		runnedBackups;

		/// <summary>
		/// Keeps the last status seen for each full path, so GetBackupStatus still answers after
		/// the backup leaves runnedBackups.
		/// </summary>
		private Hashtable		backupStatuses;
		/// <summary>
		/// An object of ClientAPI class that connects local backup api to the backup service
		/// or used only to check the account credentials and settings.
		/// </summary>
		private ClientAPI	clientApi;

		/// <summary>
		/// Contains SOSLibrary.Account object that is using for authentification on backup service
		/// </summary>
		public SOSAccount Account
		{
			get
			{
				return clientApi.Account;
			}
		}

		/// <summary>
		/// Returns true if the account authentificated
		/// </summary>
		public bool Authentificated
		{
			get
			{
				return clientApi.Authentificated;
			}
		}

		/// <summary>
		/// Authentificates the user on the backup service
		/// </summary>
		/// <param name="username">The user's login</param>
		/// <param name="password">The user's password</param>
		/// <returns>ResultCode</returns>
		public ResultCode Login(string username, string password)
		{
			try
			{
				if (this.Authentificated)
				{
					this.LogReturnedResultCode("Login", ResultCode.AlreadyAuthenticated);

					return ResultCode.AlreadyAuthenticated;
				}				
				// A fresh ClientAPI replaces the one from the constructor, so proxy settings set
				// on the old instance before login do not carry over to it.
				this.clientApi					= new ClientAPI();
				ResultCode	result				= (ResultCode)this.clientApi.Authenticate(username, password);
				this.LogReturnedResultCode("Login", result);
			
				return result;
			}
			catch (Exception ex)
			{
				SysLog.LogError(LanriVo.TypeLog.LocalBackup, ex, "Login method, result = ResultCode.UnexpectedError");
	
				return ResultCode.UnexpectedError;
			}
		}

		/// <summary>
		/// Logout from the backup service
		/// </summary>
		/// <returns>ResultCode</returns>
		public ResultCode Logout()
		{
			// Authentificated is read from clientApi, so clearing the account is assumed to make
			// it false and sends later calls to UserNotAuthenticated.
			this.clientApi.Account				= null;
			this.LogReturnedResultCode("Logout", ResultCode.Success);

			return ResultCode.Success;
		}

		/// <summary>
		/// Used to setup proxy settings which can be used by LocalBackup API
		/// </summary>
		/// <param name="enableProxy">True if use proxy</param>
		/// <param name="address">The address of HTTP(S) proxy server (for example: 127.0.0.1)</param>
		/// <param name="port">The port of HTTP(S) proxy server</param>
		/// <param name="username">The string, containing the proxy server user name</param>
		/// <param name="password">The string, containing the identification password to use with the HTTP(S) proxy server</param>
		/// <returns>ResultCode</returns>
		public ResultCode SetProxySettings(bool enableProxy, string address, int port, string username, string password)
		{
			if (!this.clientApi.SetProxySettings(enableProxy, address, port, username, password))
			{
				SysLog.Trace(LanriVo.TypeLog.LocalBackup, "SetupProxySettings method, result = ResultCode.UnexpectedError");

				return ResultCode.UnexpectedError;
			}

			return ResultCode.Success;
		}
		/// <summary>
		/// Method is used to get a proxy settings, which are used by LocalBackup API
		/// </summary>
		/// <param name="enableProxy">Out True if proxy is used</param>
		/// <param name="address">Out The address of the proxy server</param>
		/// <param name="port">Out The port of the proxy server</param>
		/// <param name="username">Out The string, containing the proxy server login</param>
		/// <param name="password">Out The string, containing the identification password for the proxy server</param>
		/// <returns>ResultCode</returns>
		public ResultCode GetProxySettings(out bool enableProxy, out string address, out int port, out string username, out string password)
		{
			if (!this.clientApi.GetProxySettings(out enableProxy, out address, out port, out username, out password))
			{
				SysLog.Trace(LanriVo.TypeLog.LocalBackup, "GetProxySettings method, result = ResultCode.UnexpectedError");

				return ResultCode.UnexpectedError;
			}

			return ResultCode.Success;
		}
		/// <summary>
		/// The default LocalBackupApi constructor
		/// </summary>
		public LocalBackupApi()
		{
			this.runnedBackups				= new Hashtable();
			this.backupStatuses				= new Hashtable();

			this.clientApi					= new ClientAPI();
		}

		#region Implementation of ILocalBackupApi

		/// <summary>
		/// Method is used to create a backup set
		/// </summary>
		/// <param name="backupSetFileName">The string that contains the full backup set file name (for example C:\\Program Files\\SOS\\example.xml)</param>
		/// <param name="type">LocalBackupType enum value </param>
		/// <param name="filestToProtect">Array of strings with full names of files that should be backuped</param>
		/// <param name="directoriestToProtect">Array of strings with full names of directories that should be backuped</param>
		/// <returns>ResultCode</returns>
		public ResultCode CreateBackupSet(string backupSetFileName, LocalBackupType type, string[] filestToProtect, string[] directoriestToProtect)
		{
			if (!this.Authentificated)
			{
				this.LogReturnedResultCode("CreateBackupSet", ResultCode.UserNotAuthenticated);

				return ResultCode.UserNotAuthenticated;
			}			
			try
			{
				BackupSet		backupSet;

				// The set exists only in memory until SaveBackupSet runs, so a failure here writes
				// nothing to disk.
				ResultCode		result				= this.CreateNewBackupSet(backupSetFileName, type, filestToProtect, directoriestToProtect, out backupSet);

				if (result != ResultCode.Success)
				{
					LogReturnedResultCode("CreateNewBackupSet", result);

					return result;
				}
			
				string			fileName;

				result								= backupSet.SaveBackupSet(out fileName);

				this.LogReturnedResultCode("CreateNewBackupSet", result);

				return result;
			}
			catch (Exception ex)
			{
				SysLog.LogError(LanriVo.TypeLog.LocalBackup, ex, "CreateBackupSet method, result = ResultCode.UnexpectedError");

				return ResultCode.UnexpectedError;
			}
		}

		/// <summary>
		/// Use this method for creating new backup set with all properties except DestinationFile
		/// and DestinationLocation which can be added using UploadBackup method
		/// </summary>
		/// <param name="backupSetFileName"></param>
		/// <param name="type"></param>
		/// <param name="filesToProtect"></param>
		/// <param name="directoriesToProtect"></param>
		/// <param name="property"></param>
		/// <returns>ResultCode</returns>
		public ResultCode CreateExtendedBackupWithAllSettings(string backupSetFileName, 
			LocalBackupType type, 
			string[] filesToProtect, 
			string[] directoriesToProtect, 
			LocalBackupProperty property)
		{
			if (!this.Authentificated)
			{
				this.LogReturnedResultCode("CreateExtendedBackupWithAllSettings", ResultCode.UserNotAuthenticated);

				return ResultCode.UserNotAuthenticated;
			}			
			try
			{
				BackupSet		backupSet;
				ResultCode		result				= this.CreateNewBackupSet(backupSetFileName, type, filesToProtect, directoriesToProtect, out backupSet);

				if (result != ResultCode.Success)
				{
					this.LogReturnedResultCode("CreateExtendedBackupWithAllSettings", result);

					return result;
				}
				result								= this.SetBackupSetExtendedProperties(backupSet, property);

				if (result != ResultCode.Success)
				{
					return result;
				}

				string			fileName;

				result								= backupSet.SaveBackupSet(out fileName);

				return result;
			}
			catch (Exception ex)
			{
				SysLog.LogError(LanriVo.TypeLog.LocalBackup, ex, "CreateExtendedBackupWithAllSettings method, result = ResultCode.UnexpectedError");

				return ResultCode.UnexpectedError;
			}
		}

		/// <summary>
		/// Get's the backup set's properties (but not DestinationLocation or DestinationProtocol)
		/// </summary>
		/// <param name="backupSetFileName">The file name of the backup set</param>
		/// <param name="type">Out BackupType enum value</param>
		/// <param name="filesToProtect">Out array of strings with full names of files that should be backuped</param>
		/// <param name="directoriesToProtect">Out array of strings with full names of directories that should be backuped</param>
		/// <param name="property">Out LocalBackupProperty structure with properties of backup set</param>
		/// <returns>ResultCode</returns>
		public ResultCode GetBackupSetProperties(string backupSetFileName, 
			out LocalBackupType type, 
			out string[] filesToProtect, 
			out string[] directoriesToProtect, 
			out LocalBackupProperty property)
		{
			// The out values are filled first so every early return, including the unauthenticated
			// one, hands back defined values.
			type							= LocalBackupType.BackupFull;
			filesToProtect					= null;
			directoriesToProtect			= null;
			property						= null;

			if (!this.Authentificated)
			{
				SysLog.Trace(LanriVo.TypeLog.LocalBackup, "GetBackupSetProperties = ResultCode.UserNotAuthenticated");

				return ResultCode.UserNotAuthenticated;
			}			
			try
			{
				BackupSet		backupSet;
				BackupManager	backupManager	= new BackupManager();

				ResultCode		result			= backupManager.GetExistingBackupSet(backupSetFileName, out backupSet);

				if (result != ResultCode.Success)
				{
					this.LogReturnedResultCode("GetBackupSetProperties", result);

					return result;
				}
				// A Success result with a null set is still treated as an error rather than
				// dereferenced.
				if (backupSet == null)
				{
					result						= ResultCode.LBAPI_UnknownError;
					
					this.LogReturnedResultCode("GetBackupSetProperties", result);

					return result;			
				}
				result							= backupSet.GetBackupType(out type);

				if (result != ResultCode.Success)
				{
					this.LogReturnedResultCode("GetBackupSetProperties", result);

					return result;
				}
				result							= backupSet.GetItemsToBackup(out filesToProtect, out directoriesToProtect);

				if (result != ResultCode.Success)
				{
					this.LogReturnedResultCode("GetBackupSetProperties", result);

					return result;
				}
				result							= this.GetBackupSetExtendedProperties(backupSet, out property);

				this.LogReturnedResultCode("GetBackupSetProperties", result);

				return result;
			}
			catch (Exception ex)
			{
				SysLog.LogError(LanriVo.TypeLog.LocalBackup, ex, "GetBackupSetProperties method, result = ResultCode.UnexpectedError");

				return ResultCode.UnexpectedError;
			}
		}

		/// <summary>
		/// Method is used to start a backup process
		/// </summary>
		/// <param name="backupSetFileName"></param>
		/// <returns>ResultCode</returns>
		public ResultCode RunBackup(string backupSetFileName)
		{
			if (!this.Authentificated)
			{
				SysLog.Trace(LanriVo.TypeLog.LocalBackup, "RunBackup(string backupSetFileName) = ResultCode.UserNotAuthenticated");
				return ResultCode.UserNotAuthenticated;
			}
			try
			{
				BackupManager backupManager				= new BackupManager();
				Backuper backuper						= null;
				ResultCode result						= ResultCode.Success;

				FileInfo fileInfo						= new FileInfo(backupSetFileName);

				// At most one backup runs per set path; a second call gets
				// LBAPI_BackupIsAlreadyRunning.
				if (!this.runnedBackups.Contains(fileInfo.FullName))
				{
					// The status left by an earlier run is dropped so that GetBackupStatus cannot
					// return it for the new run.
					if (this.backupStatuses.ContainsKey(fileInfo.FullName))
					{
						this.backupStatuses.Remove(fileInfo.FullName);
					}
					try
					{
						backuper						= new Backuper(fileInfo.FullName, out result);
						// Each handler is removed before it is added, so it is attached only once
						// even if the Backuper raises events through a shared source.
						backuper.BackupFinished			-= new BackupResultEventHandler(this.backuper_BackupFinished);
						backuper.BackupFinished			+= new BackupResultEventHandler(this.backuper_BackupFinished);
						backuper.OnFailedProgress		-= new FailedBackupProgressEventHandler(this.backuper_OnFailedProgress);
						backuper.OnFailedProgress		+= new FailedBackupProgressEventHandler(this.backuper_OnFailedProgress);
						backuper.OnProgress				-= new BackupProgressEventHandler(this.backuper_OnProgress);
						backuper.OnProgress				+= new BackupProgressEventHandler(this.backuper_OnProgress);
				
						// The handlers are attached before the constructor's result is checked; on
						// failure the backuper is simply not registered.
						if (result != ResultCode.Success)
						{					
							this.LogReturnedResultCode("RunBackup", result);

							return result;
						}
						// The set is registered before Backup starts, because the finish and
						// failure handlers look it up by path and remove it.
						this.runnedBackups.Add(fileInfo.FullName, backuper);

						result							= backuper.Backup();

						if (result != ResultCode.Success)
						{
							// A failed start unregisters the set so that the same set can be run
							// again.
							this.runnedBackups.Remove(fileInfo.FullName);
						}
					}
					catch (Exception ex)
					{
						SysLog.LogError(LanriVo.TypeLog.LocalBackup, ex, "LocalBackupApi.RunBackup(). Can't run backup for backup set file {0}", backupSetFileName);

						// Any exception while creating or starting the backuper is reported as a
						// COM creation failure and the entry is removed.
						result							= ResultCode.LBAPI_CannotCreateCOMObject;

						if (this.runnedBackups.ContainsKey(fileInfo.FullName))
						{
							this.runnedBackups.Remove(fileInfo.FullName);
						}
					}
				}
				else
				{
					result								= ResultCode.LBAPI_BackupIsAlreadyRunning;
				}
				this.LogReturnedResultCode("RunBackup", result);

				return result;
			}
			catch (Exception ex)
			{
				SysLog.LogError(LanriVo.TypeLog.LocalBackup, ex, "RunBackup method, result = ResultCode.UnexpectedError");

				return ResultCode.UnexpectedError;
			}
		}

		/// <summary>
		/// Edits backup set parameters
		/// </summary>
		/// <param name="backupSetFileName"></param>
		/// <param name="type"></param>
		/// <param name="filesToProtect"></param>
		/// <param name="directoriesToProtect"></param>
		/// <param name="property"></param>
		/// <param name="newBackupSetFileName"></param>
		/// <returns></returns>
		public ResultCode EditBackupSet(
			string backupSetFileName, 
			LocalBackupType type, 
			string[] filesToProtect, 
			string[] directoriesToProtect, 
			LocalBackupProperty property, 
			out string newBackupSetFileName)
		{
			newBackupSetFileName			= null;

			if (!this.Authentificated)
			{
				SysLog.Trace(LanriVo.TypeLog.LocalBackup, "EditBackupSet = ResultCode.UserNotAuthenticated");

				return ResultCode.UserNotAuthenticated;
			}			
			try
			{		
				ResultCode		result;
				BackupManager	backupManager		= new BackupManager();
				BackupSet		backupSet;

				result								= backupManager.GetExistingBackupSet(backupSetFileName, out backupSet);
	
				if (result != ResultCode.Success)
				{
					this.LogReturnedResultCode("EditBackupSet", result);

					return result;
				}
				// Files and folders are replaced before the extended properties, so a failure
				// there returns without saving and the file on disk stays as it was.
				backupSet.SetItemsToBackup(filesToProtect, directoriesToProtect);

				result							= this.SetBackupSetExtendedProperties(backupSet, property);

				if (result != ResultCode.Success)
				{
					this.LogReturnedResultCode("EditBackupSet", result);

					return result;
				}
				// Saving may give the set a new file name, which is returned to the caller.
				result								= backupSet.SaveBackupSet(out newBackupSetFileName);

				this.LogReturnedResultCode("EditBackupSet", result);

				return result;
			}
			catch (Exception ex)
			{
				SysLog.LogError(LanriVo.TypeLog.LocalBackup, ex, "EditBackupSet method, result = ResultCode.UnexpectedError");

				return ResultCode.UnexpectedError;
			}
		}

		/// <summary>
		/// Method is used to cancel a backup process
		/// </summary>
		/// <param name="backupFileName"></param>
		/// <returns>ResultCode</returns>
		public ResultCode CancelBackup(string backupFileName)
		{
			if (!this.Authentificated)
			{
				SysLog.Trace(LanriVo.TypeLog.LocalBackup, "CancelBackup(string backupFileName) = ResultCode.UserNotAuthenticated");

				return ResultCode.UserNotAuthenticated;
			}			
			try
			{
				FileInfo		fileInfo		= new FileInfo(backupFileName);

				// Hashtable returns null for a missing key, so a set that is not running becomes
				// LBAPI_BackupNotRunned instead of throwing.
				Backuper		backuper		= (Backuper) this.runnedBackups[fileInfo.FullName];

				ResultCode		result;

				if (backuper != null)
				{		
					result						= backuper.CancelBackup();
				}
				else
				{
					result						= ResultCode.LBAPI_BackupNotRunned;
				}
				this.LogReturnedResultCode("CancelBackup", result);

				return result;
			}
			catch (Exception ex)
			{
				SysLog.LogError(LanriVo.TypeLog.LocalBackup, ex, "CancelBackup method, result = ResultCode.UnexpectedError");
				return ResultCode.UnexpectedError;
			}
		}

		/// <summary>
		/// Method is used to get a backup status
		/// </summary>
		/// <param name="backupFileName"></param>
		/// <param name="statusProperties"></param>
		/// <returns></returns>
		public ResultCode GetBackupStatus(string backupFileName, out LocalBackupStatusProperty statusProperties)
		{
			statusProperties				= null;

			if (!this.Authentificated)
			{
				this.LogReturnedResultCode("GetBackupStatus", ResultCode.UserNotAuthenticated);

				return ResultCode.UserNotAuthenticated;
			}			
			try
			{
				ResultCode	result			= this.GetAndRememberBackupStatus(backupFileName, out statusProperties);

				this.LogReturnedResultCode("GetBackupStatus", result);

				return result;
			}
			catch (Exception ex)
			{
				SysLog.LogError(LanriVo.TypeLog.LocalBackup, ex, "GetBackupStatus method, result = ResultCode.UnexpectedError");

				return ResultCode.UnexpectedError;
			}
		}

		#endregion

		/// <summary>
		/// Creates new backup and sets its properties
		/// </summary>
		/// <param name="backupFileName"></param>
		/// <param name="type"></param>
		/// <param name="filesToProtect"></param>
		/// <param name="directoriesToProtect"></param>
		/// <param name="backupSet"></param>
		/// <returns></returns>
		private ResultCode CreateNewBackupSet(string backupFileName, LocalBackupType type, string[] filesToProtect, string[] directoriesToProtect, out BackupSet backupSet)
		{
			BackupManager backupManager		= new BackupManager();

			ResultCode result				= backupManager.CreateNewBackupSet(out backupSet);

			if (result != ResultCode.Success)
			{
				return result;
			}
			backupSet.SetBackupFileName(backupFileName);

			backupSet.SetBackupType(type);

			backupSet.SetItemsToBackup(filesToProtect, directoriesToProtect);

			return result;
		}
		/// <summary>
		/// Filter, compression and splitting size are read in order; the first failure returns and
		/// leaves the property partly filled.
		/// </summary>
		private ResultCode GetBackupSetExtendedProperties(BackupSet backupSet, out LocalBackupProperty property)
		{
			property						= new LocalBackupProperty();

			ResultCode		result;

			bool			excludeSystemFilesAndFolders,
							excludeHiddenFilesAndFolders,
							isFilterSet;
			ArrayList		conditions;

			result							= backupSet.GetFilter(out excludeHiddenFilesAndFolders, out excludeSystemFilesAndFolders, out isFilterSet, out conditions);
			
			if (result != ResultCode.Success)
			{
				return result;
			}
			LocalCompressionLevel			compressionLevel;

			result							= backupSet.GetCompressionLevel(out compressionLevel);

			if (result != ResultCode.Success)
			{
				return result;
			}
			property.CompressionLevel		= compressionLevel;

			// Custom criteria are copied only when a filter is set; otherwise CustomFilterCriteria
			// keeps its default.
			if (isFilterSet)
			{
				property.CustomFilterCriteria	= conditions.ToArray(typeof(string)) as string[];
			}
			property.ExcludeHiddenFilesAndFolders=excludeHiddenFilesAndFolders;
			
			property.ExcludeSystemFilesAndFolders	= excludeSystemFilesAndFolders;

			ulong			splittingSize;

			result							= backupSet.GetSplittingSize(out splittingSize);

			if (result != ResultCode.Success)
			{
				return result;
			}
			property.SplittingSize			= splittingSize;

			return result;
		}
		private ResultCode SetBackupSetExtendedProperties(BackupSet backupSet, LocalBackupProperty property)
		{
			ResultCode		result							= ResultCode.Success;
			ArrayList		conditions						= null;

			bool			excludeByCustomFilterCriteria	= false;
			bool			excludeHiddenFilesAndFolders	= false;
            bool			setExcludeHidden				= false;
			bool			excludeSystemFilesAndFolders	= false;
			bool			setExcludeSystem				= false;

			// Compression, password, splitting size and priority are applied without checking a
			// result, so this method always returns Success.
			backupSet.SetCompressionLevel(property.CompressionLevel);

			excludeByCustomFilterCriteria					= property.ExludeByCustomFilterCriteria;
			excludeHiddenFilesAndFolders					= property.ExcludeHiddenFilesAndFolders;
			// Both set flags are always true, so SetFilter always runs and the hidden and system
			// values always come from the property.
			setExcludeHidden								= true;
			excludeSystemFilesAndFolders					= property.ExcludeSystemFilesAndFolders;
			setExcludeSystem								= true;

			backupSet.SetPassword(property.Password);

			backupSet.SetSplittingSize(property.SplittingSize);

			backupSet.SetBackupThreadPriority(property.ThreadPriority);            

			if (property.CustomFilterCriteria != null)
			{
				conditions									= new ArrayList(property.CustomFilterCriteria);
			}

			if (excludeByCustomFilterCriteria || setExcludeHidden || setExcludeSystem)
			{
				// Conditions holds the custom criteria from the property, or null if none were
				// given.
				backupSet.SetFilter(
					setExcludeHidden 
						? excludeHiddenFilesAndFolders 
						: setExcludeHidden, 
					setExcludeSystem 
						? excludeSystemFilesAndFolders 
						: setExcludeSystem, 
						excludeByCustomFilterCriteria, 
						conditions);
			}
			return result;
		}
		/// <summary>
		/// Gets the last logged status from the hashtable
		/// </summary>
		/// <param name="backupSetPath"></param>
		/// <returns></returns>
		private ResultCode GetAndRememberBackupStatus(string backupSetPath, out LocalBackupStatusProperty statusProperties)
		{
			statusProperties				= null;

			ResultCode	result;
			FileInfo	fileInfo			= new FileInfo(backupSetPath);

			// A set that is not running is answered from the remembered status, or
			// LBAPI_BackupNotRunned if none was ever stored.
			if (!this.runnedBackups.Contains(fileInfo.FullName))
			{
				if (this.backupStatuses.Contains(fileInfo.FullName))
				{
					statusProperties		= this.backupStatuses[fileInfo.FullName] as LocalBackupStatusProperty;

					return ResultCode.Success;
				}
				else
				{
					return ResultCode.LBAPI_BackupNotRunned;
				}
			}
			result							= this.DoGetBackupStatusFromRunnedBackup(fileInfo.FullName, out statusProperties);

			// Only a successful read overwrites the remembered status, so a failed read keeps the
			// last good one.
			if (result == ResultCode.Success)
			{
				if (!this.backupStatuses.ContainsKey(fileInfo.FullName))
				{
					this.backupStatuses.Add(fileInfo.FullName, null);
				}
				this.backupStatuses[fileInfo.FullName]	= statusProperties;
			}

			return result;
		}
		/// <summary>
		/// Gets the status of the runned backup
		/// </summary>
		/// <param name="backupFileName"></param>
		/// <returns></returns>
		private ResultCode DoGetBackupStatusFromRunnedBackup(string backupFileName, out LocalBackupStatusProperty statusProperties)
		{
			FileInfo	fileInfo		= new FileInfo(backupFileName);

			statusProperties			= new LocalBackupStatusProperty();
			
			Hashtable	currentProgress	= new Hashtable();

			Backuper	backuper		= (Backuper) this.runnedBackups[fileInfo.FullName];

			if (backuper == null)
			{
				return ResultCode.LBAPI_UnknownError;
			}
			LocalBackupStatus			status	= backuper.BackupStatus;

			statusProperties.Status		= status;

			statusProperties.CreatedBackupFileName	= backuper.ResultBackupFileName;

			// Progress numbers are filled only while the backup has started; in other states they
			// keep their defaults.
			if (status == LocalBackupStatus.BackupStarted || status == LocalBackupStatus.ProgressStarted)
			{
				uint		currentFile,
							totalFiles;
				string		currentFileFullName;
				bool		isNowDependent;

				backuper.GetBackupProgress(out currentFile, out totalFiles, out currentFileFullName, out isNowDependent);
				
				statusProperties.CurrentBackupItemName		= currentFileFullName;

				statusProperties.CurrentBackupItemNumber	= currentFile;

				statusProperties.TotalBackupItems			= totalFiles;
			}

			return ResultCode.Success;
		}

		/// <summary>
		/// Method logs return from api methods
		/// </summary>
		/// <param name="methodName"></param>
		/// <param name="result"></param>
		private void LogReturnedResultCode(string methodName, ResultCode result)
		{
			SysLog.Trace(LanriVo.TypeLog.LocalBackup, "{0}. Return result code {1}", methodName, result);
		}

		private void backuper_BackupFinished(object source, BackupResultEventArgs args)
		{
			string						fileName	= args.BackupSetFullName;

			LocalBackupStatusProperty	lastStatus;

			// The final status is stored before the set is unregistered; in the reverse order the
			// lookup would find no running backup and nothing would be stored.
			this.GetAndRememberBackupStatus(fileName, out lastStatus);

			if (this.runnedBackups.ContainsKey(fileName))
			{
				this.runnedBackups.Remove(fileName);
			}
		}

		private void backuper_OnFailedProgress(object source, FailedBackupProgressEventArgs args)
		{
			Backuper					backuper	= source as Backuper;

			if (backuper != null)
			{
				FileInfo					fileInfo	= new FileInfo(backuper.BackupSetFileName);

				LocalBackupStatusProperty	lastStatus;

				// A failed progress ends the run the same way as a finish: the last status is
				// stored, then the set is unregistered.
				this.GetAndRememberBackupStatus(fileInfo.FullName, out lastStatus);

				if (this.runnedBackups.ContainsKey(fileInfo.FullName))
				{
					this.runnedBackups.Remove(fileInfo.FullName);
				}
			}
		}

		/// <summary>
		/// Each progress event refreshes the remembered status, so it stays current between calls
		/// to GetBackupStatus.
		/// </summary>
		private void backuper_OnProgress(object source, BackupProgressEventArgs args)
		{
			Backuper					backuper	= source as Backuper;

			if (backuper != null)
			{
				FileInfo					fileInfo	= new FileInfo(backuper.BackupSetFileName);

				LocalBackupStatusProperty	lastStatus;

				this.GetAndRememberBackupStatus(fileInfo.FullName, out lastStatus);
			}
		}
	}
}
