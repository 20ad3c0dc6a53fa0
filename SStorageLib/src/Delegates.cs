using System;
using System.Windows.Forms;

namespace SStorageLib
{
	/// <summary>
	/// Calls of the main window marshalled to its UI thread.
	/// </summary>
	public delegate void FinishDelegate(object sender, EventArgs args);

	public delegate void AddNodeDelegate(TreeNode node);

	public delegate void GetFileNumberDelegate(int fileNumber, int filesCount);
}
