using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using LanriVo;
using Mono.Data.Sqlite;

namespace SOSLibrary.SosClasses
{
	/// <summary>
	/// Queries on the local database. SQL takes its values as positional ? parameters, bound
	/// in the order given.
	/// </summary>
	public sealed class DBManager
	{
		private static bool _checked = false;
		private static object _lock = new object();

		private DBManager()
		{
		}

		/// <summary>
		/// The rows of a query, or null on failure. SQLite gives integers as Int64; a column
		/// whose values all fit comes back as Int32, as the callers read them ((int)row["nVer"]).
		/// </summary>
		public static DataTable GetDataTable(string sql, params object[] args)
		{
			try
			{
				EnsureDatabase();
				using (SqliteConnection connection = OpenConnection())
				using (SqliteCommand command = CreateCommand(connection, sql, args))
				using (SqliteDataReader reader = command.ExecuteReader())
				{
					int count = reader.FieldCount;
					Type[] types = new Type[count];
					for (int i = 0; i < count; i++)
						types[i] = reader.GetFieldType(i);

					List<object[]> rows = new List<object[]>();
					while (reader.Read())
					{
						object[] values = new object[count];
						reader.GetValues(values);
						rows.Add(values);
					}

					bool[] narrow = new bool[count];
					for (int i = 0; i < count; i++)
					{
						narrow[i] = types[i] == typeof(long);
						foreach (object[] values in rows)
						{
							if (values[i] is long && ((long)values[i] > int.MaxValue || (long)values[i] < int.MinValue))
								narrow[i] = false;
						}
					}

					DataTable table = new DataTable();
					for (int i = 0; i < count; i++)
						table.Columns.Add(reader.GetName(i), narrow[i] ? typeof(int) : (types[i] ?? typeof(object)));
					foreach (object[] values in rows)
					{
						for (int i = 0; i < count; i++)
						{
							if (narrow[i] && values[i] is long)
								values[i] = (int)(long)values[i];
						}
						table.Rows.Add(values);
					}
					return table;
				}
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "GetDataTable failed: {0}", sql);
				return null;
			}
		}

		/// <summary>
		/// Runs an INSERT/UPDATE/DELETE; the number of rows changed, -1 on failure.
		/// </summary>
		public static int ExecuteNonQuery(string sql, params object[] args)
		{
			try
			{
				EnsureDatabase();
				using (SqliteConnection connection = OpenConnection())
				using (SqliteCommand command = CreateCommand(connection, sql, args))
					return command.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "ExecuteNonQuery failed: {0}", sql);
				return -1;
			}
		}

		internal static SqliteConnection OpenConnection()
		{
			SqliteConnection connection = new SqliteConnection("Data Source=" + DBFileManager.DBFilePath + ";Version=3;");
			connection.Open();
			return connection;
		}

		private static SqliteCommand CreateCommand(SqliteConnection connection, string sql, object[] args)
		{
			SqliteCommand command = new SqliteCommand(sql, connection);
			if (args != null)
			{
				foreach (object arg in args)
				{
					SqliteParameter parameter = new SqliteParameter();
					parameter.Value = arg is Enum ? Convert.ToInt32(arg) : (arg ?? DBNull.Value);
					command.Parameters.Add(parameter);
				}
			}
			return command;
		}

		/// <summary>
		/// The programs that share the database (LiveProtect, the upload agent) may run before
		/// the main program has created it.
		/// </summary>
		private static void EnsureDatabase()
		{
			lock (_lock)
			{
				if (!_checked)
					_checked = DBFileManager.CheckExistDBFile();
			}
		}
	}
}
