using System;
using System.Windows.Forms;
using LanriVo;

namespace SOSLibrary
{
	public sealed class GlobalURL
	{
		private GlobalURL()
		{
		}

		/// <summary>
		/// The address of the server that keeps the login's account; null, with the error, when it
		/// cannot be found. info, when given, shows what is being done.
		/// </summary>
		public static string GetGlobalAddress(string login, Label info, out string error)
		{
			error = string.Empty;
			if (info != null)
				info.Text = "Looking for the server of the account...";
			try
			{
				return ServerClient.Address;
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "GetGlobalAddress({0})", login);
				error = ex.Message;
				return null;
			}
		}
	}
}
