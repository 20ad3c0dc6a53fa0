/*
 * Sets the priority of the backup thread.
 */
using System;
using System.Runtime.InteropServices;

namespace ClientApi.LocalBackup.BOs
{
	/// <summary>
	/// Thread priority
	/// </summary>
	[Guid("E7213A89-C1F5-4de5-BDAA-B5341E4B76B9")]
	public enum LocalThreadPriority
	{ 
		ThreadPriorityNormal = 0,
		/// <summary>
		/// Values do not rank priority: Low is 1, Idle 3.
		/// </summary>
		ThreadPriorityLow = 1,
		ThreadPriorityHigh = 2,
		ThreadPriorityIdle = 3
	}
}
