using System;

namespace VSBackup
{
	/// <summary>
	/// Action returned from the copy progress callback
	/// </summary>
	internal enum CopyFileCallbackAction
	{
		/// <summary>
		/// These values are passed to the native copy progress callback as they are, so they must
		/// keep these numbers.
		/// </summary>
		Continue = 0,
		Cancel = 1,
		Stop = 2,
		Quiet = 3
	}

	/// <summary>
	/// Options for the native file copy
	/// </summary>
	[Flags]
	internal enum CopyFileOptions
	{
		/// <summary>
		/// Flag bits that are passed to the native copy call. Value 4 is not used, and All is the
		/// OR of the three flags, 11.
		/// </summary>
		None = 0,
		FailIfDestinationExists = 1,
		Restartable = 2,
		AllowDecryptedDestination = 8,
		DisableEncryption = AllowDecryptedDestination,
		NoBuffering = 0x1000,
		OVERWRITE_IF_EXISTS = None,
		FAIL_IF_EXISTS = FailIfDestinationExists,
		All = FailIfDestinationExists | Restartable | AllowDecryptedDestination
	}
}
