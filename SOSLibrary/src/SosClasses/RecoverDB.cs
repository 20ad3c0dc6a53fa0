using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;

namespace SOSLibrary.SosClasses
{
	/// <summary>
	/// Reads the recovery catalogue (tbl_Recover: one row per stored version of a file, size in KB)
	/// that the refresh from the server fills.
	/// </summary>
	public sealed class RecoverDB
	{
		private RecoverDB()
		{
		}

		/// <summary>
		/// The days on which versions of the account's files were uploaded.
		/// </summary>
		public static DateTime[] GetBackupDates(Account account)
		{
			// The recovery wizard's first step asks before its account is set.
			if (account == null)
				return new DateTime[0];
			DataTable table = DBManager.GetDataTable("SELECT DISTINCT tDateClient FROM tbl_Recover WHERE id_account = ?", account.id);
			List<DateTime> dates = new List<DateTime>();
			if (table != null)
			{
				foreach (DataRow row in table.Rows)
				{
					if (row[0] is DateTime && !dates.Contains(((DateTime)row[0]).Date))
						dates.Add(((DateTime)row[0]).Date);
				}
			}
			return dates.ToArray();
		}

		/// <summary>
		/// The files of one computer that have a version within the filter's dates and sizes and
		/// whose path is like the pattern.
		/// </summary>
		public static StringCollection GetFilesForSystemFiltered(string system, int accountId, Filter filter, string likePattern)
		{
			DataTable table = DBManager.GetDataTable(
				@"SELECT DISTINCT tClientFname FROM tbl_Recover
				WHERE tSysName = ? AND id_account = ? AND tDateClient >= ? AND tDateClient <= ?
					AND tClientFname LIKE ? AND tSpace >= ? AND tSpace <= ?
				ORDER BY tClientFname",
				system, accountId, filter.FirstDate, filter.LastDate, likePattern, filter.MinSize, filter.MaxSize);
			StringCollection files = new StringCollection();
			if (table != null)
			{
				foreach (DataRow row in table.Rows)
					files.Add((string)row[0]);
			}
			return files;
		}

		/// <summary>
		/// The versions of one file (nVer, tDateClient, tSpace), oldest first; null on failure.
		/// </summary>
		public static DataTable GetFileVersions(string system, string file, int accountId)
		{
			return DBManager.GetDataTable(
				"SELECT nVer, tDateClient, tSpace FROM tbl_Recover WHERE tSysName = ? AND tClientFname = ? AND id_account = ? ORDER BY nVer",
				system, file, accountId);
		}

		/// <summary>
		/// The size of every stored version of the account's files, in bytes.
		/// </summary>
		public static long GetTotalOnlineStorageUsedInBytes(Account account)
		{
			DataTable table = DBManager.GetDataTable("SELECT SUM(tSpace) FROM tbl_Recover WHERE id_account = ?", account.id);
			if (table == null)
				throw new InvalidOperationException("Cannot read tbl_Recover");
			if (table.Rows.Count == 0 || table.Rows[0][0] == DBNull.Value)
				return 0;
			return Convert.ToInt64(table.Rows[0][0]) * 1024;
		}
	}
}
