/*
 * Shows a folder-selection dialog on a separate single-threaded-apartment thread and passes the
 * result back to the calling thread. ShowDialog starts the worker, pumps the caller's message
 * queue until the worker ends, then reads the outcome. The settings and the result fields are
 * shared between the two threads and guarded by a lock on the instance. Set ShowNewFolderButton
 * and Description before calling ShowDialog, and read SelectedPath after it returns true.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;

namespace NordaRix
{
	public class FolderBrowser
	{	
		#region fields
		public bool ShowNewFolderButton
		{
			set{lock(this){_showNewFolderButton = value;}}
		}

		public string Description
		{
			set{lock(this){_description = value;}}
		}
		#endregion

		#region Property

		#region SelectedPath
		public string SelectedPath
		{
			get
			{
				string tmpSelectedPath = String.Empty;
				lock(this)
				{
					tmpSelectedPath = _selectedPath;
				}
				return tmpSelectedPath;
			}
		}

		#endregion

		#endregion Property

		#region Public Methods

		#region ShowDialog
		public bool ShowDialog()
		{
			Thread t =new Thread(new ThreadStart(ShowFolderBrowserDialog));
			// FolderBrowserDialog needs an STA thread, so the apartment is set before Start.
			t.ApartmentState = ApartmentState.STA;
			t.Start();

			// Polling every 300 ms with DoEvents keeps the calling thread's windows repainting
			// while the dialog thread blocks in its own ShowDialog.
			while(t.IsAlive)
			{
				Application.DoEvents();
				Thread.Sleep(300);
			}
			bool tmpSelected = false;
			lock(this)
			{
				tmpSelected = _selected;
			}
			return tmpSelected;
		}
		#endregion

		#endregion Public Methods

		#region Private Methods

		private void ShowFolderBrowserDialog()
		{
			FolderBrowserDialog fbd = new FolderBrowserDialog();
			fbd.Site = null; // Need to stop a stack overflow!
			DialogResult result;
			lock(this)
			{
				fbd.ShowNewFolderButton = this._showNewFolderButton;
				// An empty description leaves the dialog's own default text in place.
				if(_description != String.Empty)
				{
					fbd.Description = _description;
				}
			}
			result = fbd.ShowDialog();
			lock(this)
			{
				if(result == DialogResult.OK)
				{
					this._selected = true;
					this._selectedPath = fbd.SelectedPath;
				}
				else
				{
					// On cancel only the flag is cleared, so _selectedPath keeps the path from an
					// earlier successful call.
					this._selected = false;
				}
			}
		}

		#endregion Private Methods

		#region Private Variables

		private bool _showNewFolderButton	= true;
		private string _description			= String.Empty;
		private string _selectedPath		= String.Empty;
		private bool _selected;

		#endregion Private Variables

	}
}
