using System;
using System.Data;
using SOSLibrary.SosClasses;

namespace SOSLibrary
{
	/// <summary>
	/// Settings of the online backup that are kept per login outside the Account object.
	/// </summary>
	public sealed class Global
	{
		/// <summary>
		/// The count a login has before one is written (Broadband).
		/// </summary>
		private const int DefaultNumberOfAsyncThreads = 15;

		private Global()
		{
		}

		/// <summary>
		/// How many uploads the upload agent runs at once for the login: 7 Modem, 15 Broadband,
		/// 20 Corporate.
		/// </summary>
		public static int ReadNumberOfAsyncThreads(string login)
		{
			DataTable table = DBManager.GetDataTable("SELECT nAsyncThreads FROM tbl_account WHERE tUserName = ?", login);
			if (table == null || table.Rows.Count == 0)
				return DefaultNumberOfAsyncThreads;
			return Convert.ToInt32(table.Rows[0][0]);
		}

		public static void WriteNumberOfAsyncThreads(string login, int numberOfAsyncThreads)
		{
			DBManager.ExecuteNonQuery("INSERT OR IGNORE INTO tbl_account (tUserName) VALUES (?)", login);
			DBManager.ExecuteNonQuery("UPDATE tbl_account SET nAsyncThreads = ? WHERE tUserName = ?", numberOfAsyncThreads, login);
		}

		/// <summary>
		/// Starts the upload agent's backup of the login now; a missing agent or a running backup is
		/// shown to the owner.
		/// </summary>
		public static void StartFullBackup(System.Windows.Forms.Control owner, string login)
		{
			TaskSheduler.TaskService.StartFullBackup(owner, login);
		}

		public static void StartPMUBackup(System.Windows.Forms.Control owner, string login)
		{
			TaskSheduler.TaskService.StartPMUBackup(owner, login);
		}
	}
}
