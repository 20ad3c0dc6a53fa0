using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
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

		static DBManager()
		{
			SqliteFunction.RegisterFunction(typeof(BracketLike));
		}

		private DBManager()
		{
		}

		/// <summary>
		/// The user's text as a literal part of a LIKE pattern: each of [ ] % _ * ' stands in
		/// brackets (' doubled, for the quoted patterns of DataTable.Select). The database's LIKE
		/// (BracketLike) and DataTable.Select both read [x] as the character x. "a_b" gives "a[_]b".
		/// </summary>
		public static string WrapedLike(string text)
		{
			StringBuilder result = new StringBuilder();
			foreach (char c in text)
			{
				if (c == '\'')
					result.Append("['']");
				else if ("[]%_*".IndexOf(c) >= 0)
					result.Append('[').Append(c).Append(']');
				else
					result.Append(c);
			}
			return result.ToString();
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

		/// <summary>
		/// Runs the statement once for each set of values, all in one transaction; false on
		/// failure (nothing is changed then).
		/// </summary>
		internal static bool ExecuteNonQueryForEach(string sql, List<object[]> rows)
		{
			try
			{
				EnsureDatabase();
				using (SqliteConnection connection = OpenConnection())
				using (SqliteTransaction transaction = connection.BeginTransaction())
				{
					foreach (object[] args in rows)
					{
						using (SqliteCommand command = CreateCommand(connection, sql, args))
							command.ExecuteNonQuery();
					}
					transaction.Commit();
				}
				return true;
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "ExecuteNonQuery failed: {0}", sql);
				return false;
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

	/// <summary>
	/// LIKE of the local database with the brackets of the engines the code's patterns were
	/// written for: % any text, _ any one character, [abc] one of the characters in brackets;
	/// case-insensitive, as SQLite's own LIKE.
	/// </summary>
	[SqliteFunction(Name = "like", Arguments = 2, FuncType = FunctionType.Scalar)]
	internal class BracketLike : SqliteFunction
	{
		private static Dictionary<string, Regex> _patterns = new Dictionary<string, Regex>();

		public override object Invoke(object[] args)
		{
			// x LIKE y calls like(y, x): the pattern comes first
			if (args[0] == null || args[0] == DBNull.Value || args[1] == null || args[1] == DBNull.Value)
				return null;
			return GetRegex(Convert.ToString(args[0])).IsMatch(Convert.ToString(args[1])) ? 1 : 0;
		}

		private static Regex GetRegex(string pattern)
		{
			lock (_patterns)
			{
				Regex regex;
				if (_patterns.TryGetValue(pattern, out regex))
					return regex;
				StringBuilder expression = new StringBuilder("^");
				for (int i = 0; i < pattern.Length; i++)
				{
					char c = pattern[i];
					int close = c == '[' ? pattern.IndexOf(']', i + 2) : -1;
					if (c == '%')
						expression.Append(".*");
					else if (c == '_')
						expression.Append('.');
					else if (close > 0)
					{
						expression.Append('[');
						for (int j = i + 1; j < close; j++)
							expression.Append(Regex.Escape(pattern[j].ToString()).Replace("]", "\\]").Replace("-", "\\-"));
						expression.Append(']');
						i = close;
					}
					else
						expression.Append(Regex.Escape(c.ToString()));
				}
				expression.Append('$');
				regex = new Regex(expression.ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
				_patterns[pattern] = regex;
				return regex;
			}
		}
	}
}
