/*
 * Handles Windows Forms thread exceptions and AppDomain unhandled exceptions by logging them
 * through SysLog and showing a modal ShowException dialog.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace LanriVo
{
	public class ThreadExceptionHandler
	{
		private void WriteLog(object sender, System.Exception exc)
		{
			// Includes the thread's name when the sender is a Thread.
			if (sender is Thread)
			{
				Thread thread = (Thread)sender;
				SysLog.LogError (exc, "UnhandledException Thread: " + thread.Name);
			}
			else
			{
				SysLog.LogError (exc, "UnhandledException:");
			}
		}
	
		public void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			this.WriteLog(sender, e.Exception);
			ShowThreadExceptionDialog(e.Exception);
		}

		public void UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs args)
		{
			// A thrown object that isn't an Exception leaves e null, so LogError records the
			// current stack trace instead.
			Exception e = args.ExceptionObject as Exception;
			this.WriteLog(sender, e);
			// An exception that doesn't end the process is only logged.
			if (args.IsTerminating)
			{
				ShowThreadExceptionDialog(e);
				if (args.ExceptionObject is OutOfMemoryException)
				{
					MessageBox.Show ("You are out of memory. Application will now close.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					System.Windows.Forms.Application.Exit();
				}

			}
		}

		public static DialogResult ShowThreadExceptionDialog(Exception ex)
		{
			SysLog.LogError(ex, "ThreadException");

			ShowException form = new ShowException(ex);
			form.ShowInTaskbar = true;
			return form.ShowDialog();
		}
	}
}
