/*
 * Chooses between a full and an incremental local backup; values are fixed.
 */
using System;
using System.Runtime.InteropServices;

namespace ClientApi.LocalBackup.BOs
{
	/// <summary>
	/// Backup types
	/// </summary>
	[Guid("51AA29F3-4854-48cf-82A2-77AD02CFFB24")]
	public enum LocalBackupType
	{ 
		BackupFull = 0, 
		BackupIncremental = 1
	} 
}
