using System.Collections.Specialized;
using System.Data;

namespace SOSLibrary.SosClasses
{
	public sealed class Recover
	{
		private Recover()
		{
		}

		/// <summary>
		/// The paths of the account's stored files of one computer, from the recovery catalogue.
		/// </summary>
		public static StringCollection GetRecoverList(int accountId, string computer)
		{
			StringCollection files = new StringCollection();
			DataTable table = DBManager.GetDataTable(
				"SELECT DISTINCT tClientFname FROM tbl_Recover WHERE id_account = ? AND tSysName = ?", accountId, computer);
			if (table != null)
			{
				foreach (DataRow row in table.Rows)
					files.Add((string)row[0]);
			}
			return files;
		}
	}
}
