/*
 * Values for a recovery property's OverwriteMode, choosing when recovered files overwrite existing
 * ones.
 */
using System;
using System.Runtime.InteropServices;

namespace ClientApi.LocalBackup.BOs
{
	/// <summary>
	/// Files overwrite mode
	/// </summary>
	[Guid("4ED17F85-2D0A-43cc-9527-C2EA9935096E")]
	public enum LocalOverwriteMode
	{ 
		OverwriteAll = 0,
		OverwriteNone = 1,
		OverwriteOlder = 2,
		OverwritePrompt = 3
	}
}
