using System;
using LocalBackupAPILib;
using ClientApi.LocalBackup.BOs;
using ClientApi.LocalBackup.Converters;

namespace ClientApi.LocalBackup.HelperFunctionality
{
	public sealed partial class Recover
	{
		/// <summary>
		/// Runs the engine's restore on the worker thread that RecoverBackup started: opens the
		/// backup file, applies the properties and saves (restores). The engine reports through
		/// the Recovery_* sinks; the first error is the result.
		/// </summary>
		private ResultCode DoRecoverBackup(string backupFileName, RecoveryProperties properties)
		{
			recoveryStatus = LocalRecoveryStatus.RecoveryStarted;
			recoveryProgress = new Progress();
			ErrorCode error = ErrorCode.ERROR_SUCCESS;
			RestoreClass r = new RestoreClass();
			r.Open(backupFileName, ref error);
			ResultCode result = Converter.Convert(error);
			if (result == ResultCode.Success)
			{
				r.OnProgress += new _IProgressEvents_OnProgressEventHandler(Recovery_OnProgress);
				r.OnFailedProgress += new _IProgressEvents_OnFailedProgressEventHandler(Recovery_OnFailedProgress);
				r.IsCancelled += new _IProgressEvents_IsCancelledEventHandler(Recovery_IsCancelled);
				result = SetRecoveryProperties(r, properties);
			}
			if (result == ResultCode.Success)
			{
				r.Save(ref error);
				result = Converter.Convert(error);
			}
			// A run that ended with an error is failed, unless it was cancelled.
			if (result != ResultCode.Success && recoveryStatus != LocalRecoveryStatus.RecoveryCanceled)
				recoveryStatus = LocalRecoveryStatus.RecoveryFailed;
			return result;
		}
	}
}
