using System;
using System.Data;

namespace SOSLibrary.SosClasses
{
	/// <summary>
	/// When the recovery catalogue of a login was last refreshed from the server to the end
	/// (tbl_RecoveryMax); the refresh writes it with WriteLastRecoveryDate.
	/// </summary>
	public class RecoveryMax
	{
		private DateTime _lastRecoveryDate = DateTime.MinValue;
		private bool _neverFinished = true;

		public RecoveryMax()
		{
		}

		public void Load(Account account)
		{
			DataTable table = DBManager.GetDataTable("SELECT dLastRecovery FROM tbl_RecoveryMax WHERE tUserName = ?", account.Login);
			_neverFinished = table == null || table.Rows.Count == 0 || !(table.Rows[0][0] is DateTime);
			_lastRecoveryDate = _neverFinished ? DateTime.MinValue : (DateTime)table.Rows[0][0];
		}

		/// <summary>
		/// True when no refresh has finished yet (date is MinValue); false with the date of the
		/// last one.
		/// </summary>
		public bool GetLastRecoveryDate(out DateTime date)
		{
			date = _lastRecoveryDate;
			return _neverFinished;
		}

		public static void WriteLastRecoveryDate(Account account, DateTime date)
		{
			DBManager.ExecuteNonQuery("INSERT OR REPLACE INTO tbl_RecoveryMax (tUserName, dLastRecovery) VALUES (?, ?)", account.Login, date);
		}
	}
}
