/*
 * Runs the recovery of one backup file in the background and reports its state. RecoverBackup
 * hands DoRecoverBackup to a thread-pool thread through the delegate's BeginInvoke and returns at
 * once; OnRecoveryBackupFinish then collects the result and raises RecoveryFinished. The field
 * recoveryStatus is shared by that background work, by the progress, failure and cancel-poll
 * handlers that update it, and by callers: CancelBackup waits on it. The finish handler keeps a
 * Canceled or Failed status rather than overwriting it. SetRecoveryProperties copies only the
 * options marked as edited onto a RestoreClass and rebuilds the file tree with BackupTreeBuilder
 * when items were chosen.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Collections;

using LocalBackupAPILib;

using ClientApi.LocalBackup.Converters;
using ClientApi.LocalBackup.BOs;
using LanriVo;

namespace ClientApi.LocalBackup.HelperFunctionality
{
	/// <summary>
	/// Represents a Recover process.
	/// </summary>
	public sealed partial class Recover
	{
		/// <summary>
		/// DoRecoverBackup must match this signature to run through BeginInvoke; its ResultCode
		/// comes back from EndInvoke.
		/// </summary>
		private delegate ResultCode RecoveryInvoker(string backupFileName, RecoveryProperties properties);
		
		/// <summary>
		/// Private cancel hook. Only CancelBackup subscribes to it, and Recovery_IsCancelled(out
		/// bool) checks it on each poll.
		/// </summary>
		private event CancelEventHandler IsCancelled;
		public event RecoveryProgressEventHandler OnProgress;
		public event FailedRecoveryProgressEventHandler OnFailedProgress;
		/// <summary>
		/// Raised from OnRecoveryBackupFinish on the thread-pool thread that ran the recovery, not
		/// on the caller's thread.
		/// </summary>
		public event RecoveryResultEventHandler RecoveryFinished;

		private readonly string backupFileName;
		
		/// <summary>
		/// Written by the background callbacks and read by the CancelBackup wait loop and the
		/// RecoveryStatus property.
		/// </summary>
		private LocalRecoveryStatus recoveryStatus;
		/// <summary>
		/// While this is null, GetRecoveryProgress reports zeros, false and null.
		/// </summary>
		private Progress recoveryProgress;
		
		private Recover() { }

		internal Recover(string backupFileName, out ResultCode result)
		{
			this.backupFileName = backupFileName;
			this.recoveryStatus = LocalRecoveryStatus.RecoveryNotStarted;

			// The constructor does nothing that can fail, so result is Success.
			result = ResultCode.Success;
		}

		internal ResultCode RecoverBackup(RecoveryProperties properties)
		{
			// Resetting the status and removing the cancel handler keep a cancel request from a
			// previous run from ending this one at its first poll.
			this.recoveryStatus = LocalRecoveryStatus.RecoveryNotStarted;
			IsCancelled -= new CancelEventHandler(Recovery_IsCancelled);

			ResultCode result = ResultCode.Success;

			RecoveryInvoker invoker = new RecoveryInvoker(DoRecoverBackup);
			AsyncCallback onCompletion = new AsyncCallback(OnRecoveryBackupFinish);
			// invoker is passed as the async state so the completion callback can call EndInvoke
			// on the same delegate.
			invoker.BeginInvoke(this.backupFileName, properties, onCompletion, invoker);	
			
			// Success here only means the run was queued; the outcome arrives through
			// RecoveryFinished.
			return result;
		}

		/// <summary>
		/// Subscribes the handler only once, since removing it first keeps repeated calls from
		/// stacking handlers. It then waits until the engine polls and the status changes to
		/// RecoveryCanceled, or returns at once when the recovery has already finished or failed.
		/// </summary>
		public ResultCode CancelBackup()
		{
			IsCancelled -= new CancelEventHandler(Recovery_IsCancelled);
			IsCancelled += new CancelEventHandler(Recovery_IsCancelled);

			// 600,000,000 ticks of 100 ns each is 60 seconds. With 100 ms sleeps, that is about
			// 600 checks before the method gives up with LBAPI_UnknownError.
			TimeSpan span = new TimeSpan(60 * 1000 * 1000 * 10);
			DateTime dateTimeOfCanceling = DateTime.Now;
			while (recoveryStatus != LocalRecoveryStatus.RecoveryCanceled &&
				recoveryStatus != LocalRecoveryStatus.RecoveryFinished && recoveryStatus != LocalRecoveryStatus.RecoveryFailed)
			{
				Thread.Sleep(100);
				if (DateTime.Now.Subtract(dateTimeOfCanceling) > span)
				{
					// A timeout leaves the handler subscribed, so a later poll still cancels the
					// run.
					return ResultCode.LBAPI_UnknownError;
				}
			} 
			return ResultCode.Success;
		}

		public ResultCode GetRecoveryProgress(out uint currentItemNumber, out uint totalItemsCount, 
			out string currentItemName, out bool progressStarted)
		{
			ResultCode result = ResultCode.Success;

			currentItemNumber = 0;
			totalItemsCount = 0;
			progressStarted = false;
			currentItemName = null;

			// Before a progress object exists, all outputs keep their defaults and the call still
			// returns Success.
			if (recoveryProgress != null)
			{
				currentItemNumber = recoveryProgress.CurrentItemNumber;
				currentItemName = recoveryProgress.CurrentItemName;
				totalItemsCount = recoveryProgress.TotalItemsCount;
				progressStarted = recoveryProgress.ProgressStarted;
			}
			result = ResultCode.Success;

			return result;
		}

		private void OnRecoveryBackupFinish(IAsyncResult ar)
		{
			RecoveryInvoker invoker = (RecoveryInvoker) ar.AsyncState;
			// EndInvoke returns DoRecoverBackup's ResultCode, and rethrows any exception it threw,
			// here on the callback thread.
			ResultCode result = invoker.EndInvoke(ar);

			// A Canceled or Failed status set by the callbacks during the run is kept. Any other
			// status becomes Finished, which also ends a waiting CancelBackup loop.
			if (this.recoveryStatus != LocalRecoveryStatus.RecoveryCanceled && recoveryStatus != LocalRecoveryStatus.RecoveryFailed)
				this.recoveryStatus = LocalRecoveryStatus.RecoveryFinished;
			
			// The event carries the raw result even when the status says Canceled or Failed.
			RecoveryResultEventArgs args = new RecoveryResultEventArgs(this.backupFileName, result);
			if (this.RecoveryFinished != null)
			{
				this.RecoveryFinished(this, args);
			}
		}

		/// <summary>
		/// Sets all recovery properties in accordance with the passed restoreProperties argument's fields. 
		/// Only edited values will be applied. Call RestoreClass.Save() method with the ResultCode value of the returned
		/// value of this method to apply settings.
		/// </summary>
		/// <param name="recover">RestoreClass's object reference.</param>
		/// <param name="properties">Restore properties to apply.</param>
		/// <returns>ResultCode variable.</returns>
		private ResultCode SetRecoveryProperties(RestoreClass recover, RecoveryProperties properties)
		{
			ErrorCode error = ErrorCode.ERROR_SUCCESS;
			// Starts as LBAPI_UnknownError, but the location step below runs in both branches and
			// assigns result, so this initial value never reaches the final return.
			ResultCode result = ResultCode.LBAPI_UnknownError;

			#region Set file set node

			if (properties.ItemsToRecoveryEdited)
			{
				FileSetNode root = null;

				try
				{
					recover.GetRootFileSetNode(ref root, ref error);
					result = Converter.Convert(error);
					if (result != ResultCode.Success)
						return result;
				}
				catch (Exception error1)
				{
                    SysLog.LogError(TypeLog.GENERAL, error1, "Recover.SetRecoveryProperties(). Can't open backup file. Backup file name {0}",
                        backupFileName);
					// error holds whatever was written before the throw. If it still converts to
					// Success, the generic LBAPI_UnknownError is returned instead; every catch
					// below follows the same pattern.
					result = Converter.Convert(error);
					if (result != ResultCode.Success)
						return result;
					return ResultCode.LBAPI_UnknownError;
		
				}
				try
				{
					// Existing children are removed so the tree holds only the items listed in
					// properties.
					root.RemoveAllChildren(ref error);
					result = Converter.Convert(error);
					if (result != ResultCode.Success)
						return result;
				}
				catch (Exception error1)
				{
					SysLog.LogError(TypeLog.GENERAL, error1, "Recover.SetRecoveryProperties(). Error in FileSetNode.RemoveAllChildren() method.");
					result = Converter.Convert(error);
					if (result != ResultCode.Success)
						return result;
					return ResultCode.LBAPI_UnknownError;
		
				}

				BackupTreeBuilder builder = new BackupTreeBuilder(root);
				
				ArrayList files = new ArrayList();
				// AddRange rejects null, so once either list has been assigned, both
				// FilesToRecover and DirectoriesToRecover must be non-null.
				files.AddRange(properties.FilesToRecover);
				ArrayList directories = new ArrayList();
				directories.AddRange(properties.DirectoriesToRecover);
				
				// isRecovery true makes the builder mark every newly created folder on each path
				// and every file node as explicitly selected.
				result = builder.SetItemsToBackup(directories, files, true);
				if (result != ResultCode.Success)
					return result;
			}
			#endregion

			if (properties.OverwriteModeEdited)
			{
				// Maps the public LocalOverwriteMode to the OverwriteMode the RestoreClass takes.
				OverwriteMode mode = Converter.Convert(properties.OverwriteMode);
				try
				{
					recover.set_OverwriteMode(ref error, mode);
					result = Converter.Convert(error);
					if (result != ResultCode.Success)
						return result;
				}
				catch (Exception error1)
				{
					SysLog.LogError(TypeLog.GENERAL, error1, "Recover.SetRecoveryProperties(). Error in RestoreClass.set_OverwriteMode() method.");
					result = Converter.Convert(error);
					if (result != ResultCode.Success)
						return result;
					return ResultCode.LBAPI_UnknownError;
		
				}
			}

			if (properties.PasswordEdited)
			{
				try
				{
					recover.set_Password(ref error, properties.Password);
					result = Converter.Convert(error);
					if (result != ResultCode.Success)
						return result;
				}
				catch (Exception error1)
				{
					SysLog.LogError(TypeLog.GENERAL, error1, "Recover.SetRecoveryProperties(). Error in RestoreClass.set_Password() method.");
					result = Converter.Convert(error);
					if (result != ResultCode.Success)
						return result;
					return ResultCode.LBAPI_UnknownError;
		
				}
			}

			// Without a custom path, the recovery goes back to the original location. With one,
			// the original location is switched off before the custom path is set.
			if (properties.RecoveryPathEdited)
			{
				try
				{
					recover.set_OriginalLocation(ref error, false);
					result = Converter.Convert(error);
					if (result != ResultCode.Success)
						return result;
				}
				catch (Exception error1)
				{
					SysLog.LogError(TypeLog.GENERAL, error1, "Recover.SetRecoveryProperties(). Error in RestoreClass.set_OrigionalLocation() method.");
					result = Converter.Convert(error);
					if (result != ResultCode.Success)
						return result;
					return ResultCode.LBAPI_UnknownError;
				}
				try
				{
					recover.set_CustomLocation(ref error, properties.RecoveryPath);
					result = Converter.Convert(error);
					if (result != ResultCode.Success)
						return result;
				}
				catch (Exception error1)
				{
					SysLog.LogError(TypeLog.GENERAL, error1, "Recover.SetRecoveryProperties(). Error in RestoreClass.set_CustomLocation() method.");
					result = Converter.Convert(error);
					if (result != ResultCode.Success)
						return result;
					return ResultCode.LBAPI_UnknownError;
				}
			}
			else
			{
				try
				{
					recover.set_OriginalLocation(ref error, true);
					result = Converter.Convert(error);
					if (result != ResultCode.Success)
						return result;
				}
				catch (Exception error1)
				{
					SysLog.LogError(TypeLog.GENERAL, error1, "Recover.SetRecoveryProperties(). Error in RestoreClass.set_OrigionalLocation() method.");
					result = Converter.Convert(error);
					if (result != ResultCode.Success)
						return result;
					return ResultCode.LBAPI_UnknownError;
				}
			}

			// Applied only when assigned, and an assigned false is applied as well.
			if (properties.SetCurrentDateTimeEdited)
			{
				try
				{
					recover.set_CurrentDateAndTime(ref error, properties.SetCurrentDateTime);
					result = Converter.Convert(error);
					if (result != ResultCode.Success)
						return result;
				}
				catch (Exception error1)
				{
					SysLog.LogError(TypeLog.GENERAL, error1, "Recover.SetRecoveryProperties(). Error in RestoreClass.set_CurrentDateAndTime() method.");
					result = Converter.Convert(error);
					if (result != ResultCode.Success)
						return result;
					return ResultCode.LBAPI_UnknownError;
				}
			}

			if (properties.SetFileSystemPrivilegesEdited)
			{
				try
				{
					recover.set_FileSystemPrivileges(ref error, properties.SetFileSystemPrivileges);
					result = Converter.Convert(error);
					if (result != ResultCode.Success)
						return result;
				}
				catch (Exception error1)
				{
					SysLog.LogError(TypeLog.GENERAL, error1, "Recover.SetRecoveryProperties(). Error in RestoreClass.set_FileSystemPrivileges() method.");
					result = Converter.Convert(error);
					if (result != ResultCode.Success)
						return result;
					return ResultCode.LBAPI_UnknownError;
				}
			}

			// At this point result is the Success from the last step that ran.
			return result;
		}

		/// <summary>
		/// Copies each report into recoveryProgress and raises OnProgress. The status switches to
		/// ProgressStarted the first time vbInitProgress is true, and later false values do not
		/// switch it back: reports with false, true, false give ProgressStarted false, true, true.
		/// </summary>
		private void Recovery_OnProgress(uint ulCurrentItem, uint ulTotalItems, bool vbInitProgress, string bstrItem)
		{
			recoveryProgress.CurrentItemName = bstrItem;
			recoveryProgress.CurrentItemNumber = ulCurrentItem;
			if (recoveryStatus != LocalRecoveryStatus.ProgressStarted)
			{
				if (vbInitProgress)
				{
					recoveryStatus = LocalRecoveryStatus.ProgressStarted;
				}
			}
			recoveryProgress.ProgressStarted = (recoveryStatus == LocalRecoveryStatus.ProgressStarted);
			recoveryProgress.TotalItemsCount = ulTotalItems;

			if (this.OnProgress != null)
			{
				RecoveryProgressEventArgs args = new RecoveryProgressEventArgs(ulCurrentItem, ulTotalItems, 
					(recoveryStatus == LocalRecoveryStatus.ProgressStarted), bstrItem);
				this.OnProgress(this, args);
			}
		}

		private void Recovery_OnFailedProgress(int hResult, string bstrItem)
		{
			// Marks the run Failed only while the status is 0, RecoveryStarted or ProgressStarted,
			// so a Canceled or Finished status stays.
			if (recoveryStatus == 0 ||
				recoveryStatus == LocalRecoveryStatus.RecoveryStarted || recoveryStatus == LocalRecoveryStatus.ProgressStarted)
			{
				recoveryStatus = LocalRecoveryStatus.RecoveryFailed;
			}
			
			if (this.OnFailedProgress != null)
			{
				// Win32Exception turns the code into the system's message text for that code.
				Win32Exception error = new Win32Exception(hResult);
				string message = string.Empty;
				if (error != null)
				{
					message = error.Message;
				}
				FailedRecoveryProgressEventArgs args = new FailedRecoveryProgressEventArgs(message, bstrItem);
				this.OnFailedProgress(this, args);
			}
		}

		/// <summary>
		/// Answers a cancel poll. It reports true once CancelBackup has subscribed the handler
		/// below, and records RecoveryCanceled so the CancelBackup wait loop ends.
		/// </summary>
		private void Recovery_IsCancelled(out bool pvbCancelled)
		{
			pvbCancelled = false;
			if (this.IsCancelled != null)
			{
				CancelEventArgs args = new CancelEventArgs();
				this.IsCancelled(null, args);
				pvbCancelled = args.Cancel;
				if (pvbCancelled)
					recoveryStatus = LocalRecoveryStatus.RecoveryCanceled;
			}
		}

		/// <summary>
		/// The IsCancelled handler; it requests cancellation every time it is called.
		/// </summary>
		private void Recovery_IsCancelled(object sender, CancelEventArgs e)
		{
			e.Cancel = true;
		}

		#region Properties

		public string BackupFileName
		{
			get { return backupFileName; }
		}
		
		/// <summary>
		/// Reflects the last state written by RecoverBackup, the callbacks or the finish handler.
		/// </summary>
		public LocalRecoveryStatus RecoveryStatus
		{
			get { return recoveryStatus; }
		}

		#endregion
	}
}
