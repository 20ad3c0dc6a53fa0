using System;

namespace CyveTix
{
	/// <summary>
	/// Carries the total size, in bytes, of what a wizard summary has calculated so far.
	/// </summary>
	public class ChangeTotalSizeEventArgs : EventArgs
	{
		private long _totalSize;
		public long TotalSize
		{
			get { return _totalSize; }
		}

		public ChangeTotalSizeEventArgs(long totalSize)
		{
			_totalSize = totalSize;
		}
	}
}
