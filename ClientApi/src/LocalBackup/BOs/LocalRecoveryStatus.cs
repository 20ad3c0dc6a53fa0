/*
 * Lists the states of a local recovery run, mirroring the backup states number for number.
 */
using System;
using System.Runtime.InteropServices;

namespace ClientApi.LocalBackup.BOs
{
	/// <summary>
	/// Recovery states
	/// </summary>
	[Guid("B3CC1AFF-C6DA-43d3-8E20-C68172EC077D")]
	public enum LocalRecoveryStatus
	{ 
		RecoveryNotStarted = 0,
		RecoveryStarted = 1,
		ProgressStarted = 2,
		RecoveryFailed = 3,
		RecoveryCanceled = 4, 
		RecoveryFinished = 5
	} 
}
