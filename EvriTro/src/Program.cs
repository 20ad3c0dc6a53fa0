/*
 * Entry point. It requires exactly a login and an application name, stores them in static fields
 * that the other classes read, and runs MainForm.
 */
using System;
using System.Windows.Forms;
using LanriVo;

namespace EvriTro
{
	public class Program
	{
		public static string Login;
		public static string AppName;

		[STAThread]
		static void Main(string[] args)
		{
            SysLog.SetPathToLogs("LiveProtect");

			// With any count other than two (for example one or three), the program shows an error
			// and returns without creating the form.
			if (args.Length != 2)  
			{
				
				NordaRix.SOSMessageBox.Show(null, "Wrong parameters count. Application is terminating its work", "LiveProtect", MessageBoxButtons.OK, MessageBoxIcon.Error);
				SysLog.Trace(TypeLog.DEBUG, "Wrong parameters count. Application is terminating its work");
				Application.Exit();
				return;
			}
			Login = args[0];
			// Surrounding quotes are removed, e.g. "\"My App\"" becomes My App.
			AppName = args[1].Trim('"');
			SysLog.Trace(TypeLog.DEBUG, string.Format("Start LiveProtect: Login={0}, AppName={1}", Login, AppName));



			Application.Run(new MainForm());



		}


	}
}
