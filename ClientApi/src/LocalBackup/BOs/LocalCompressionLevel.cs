/*
 * Sets a local backup's compression level.
 */
using System;
using System.Runtime.InteropServices;

namespace ClientApi.LocalBackup.BOs
{
	/// <summary>
	/// Backup compression level
	/// </summary>
	[Guid("803EA99B-616B-48c9-B829-8662A3E6614E")]
	public enum LocalCompressionLevel
	{ 
		CompressionNone = 0,
		/// <summary>
		/// Numbers do not rank strength: Normal is 1, Low 2.
		/// </summary>
		CompressionNormal = 1,
		CompressionLow = 2,
		CompressionHigh = 3
	} 
}
