/*
 * Accepts SQL written for SQL Server and runs it on MariaDB. Every command goes through
 * CreateCommand, which rewrites the text with MapSql and enlists it in the open transaction.
 * Outside a transaction each call opens and closes its own connection; inside one, all calls share
 * transConnection. Transactions nest by counting, GetNewIds hands out numeric ids from s_newid,
 * and ImportData updates or inserts DataView rows.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;

namespace rennenex.db
{
	/// <summary>
	/// SQL Server 类型的数据库访问。程序在 MariaDB 上运行，本类通过 MySql.Data 访问 MariaDB，
	/// 代替 SQL Server；给定 SQL 中 MariaDB 没有的几种 SQL Server 写法在 MapSql 一处转换。
	/// </summary>
	public class SqlServerAccess : DBAbstractFactory
	{
		private string connectionString;
		/// <summary>
		/// Built from connectionString on first use and cleared whenever connectionString is set
		/// again.
		/// </summary>
		private string mysqlConnectionString = null;
		/// <summary>
		/// The open transaction's dedicated connection, or null when there is none.
		/// </summary>
		private MySqlConnection transConnection = null;
		private MySqlTransaction transaction = null;
		/// <summary>
		/// Nesting depth: BeginTransaction adds one, EndTransaction removes one, and the
		/// transaction finishes only at depth 0.
		/// </summary>
		private int transLevel = 0;
		/// <summary>
		/// Set by any EndTransaction(false), so a rollback asked for by an inner end makes the
		/// outer end roll back too.
		/// </summary>
		private bool transRollback = false;
		/// <summary>
		/// The last command created, exposed through Command.
		/// </summary>
		private IDbCommand command = null;

		public SqlServerAccess(string strConnectionString)
		{
			connectionString = strConnectionString;
		}

		#region SQL Server 写法的转换
		private static readonly Regex reDbo = new Regex(@"\bdbo\.", RegexOptions.IgnoreCase);
		private static readonly Regex reIsNull = new Regex(@"\bisnull\s*\(", RegexOptions.IgnoreCase);
		private static readonly Regex reGetDate = new Regex(@"\bgetdate\s*\(\s*\)", RegexOptions.IgnoreCase);
		private static readonly Regex reLen = new Regex(@"\blen\s*\(", RegexOptions.IgnoreCase);
		private static readonly Regex reBracket = new Regex(@"\[([^\[\]]+)\]");
		/// <summary>
		/// Group 2 is the "top N " text to drop and group 3 is the number.
		/// </summary>
		private static readonly Regex reTop = new Regex(@"\b(select\s+(?:distinct\s+)?)(top\s+(\d+)\s+)", RegexOptions.IgnoreCase);
		/// <summary>
		/// Anchored at the start, so "exec p_x 'a', 1;" becomes "call p_x('a', 1)".
		/// </summary>
		private static readonly Regex reExec = new Regex(@"^\s*exec(?:ute)?\s+([\w.]+)\s*(.*?)[\s;]*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		/// <summary>
		/// The lookaheads skip ALTER COLUMN ... SET and DROP forms, which are left as they are.
		/// Example: "alter column age int" becomes "modify column age int".
		/// </summary>
		private static readonly Regex reAlterColumn = new Regex(@"\balter(\s+column\s+(?:`[^`]*`|\w+)\s+)(?!set\b|drop\b)(?=\w)", RegexOptions.IgnoreCase);
		/// <summary>
		/// Matches only when not after a backtick, word character or @ and not before SET, so
		/// "character set utf8" and `character` stay as they are.
		/// </summary>
		private static readonly Regex reCharacter = new Regex(@"(?<![`\w@])character\b(?!\s+set\b)", RegexOptions.IgnoreCase);
		private static readonly Regex reLike = new Regex(@"\blike\s*$", RegexOptions.IgnoreCase);
		/// <summary>
		/// Example: ", * FROM emp e WHERE" becomes ", e.* FROM emp e WHERE". ", * FROM emp WHERE"
		/// becomes ", emp.* FROM emp WHERE", because the keyword lookahead stops WHERE from being
		/// taken as an alias.
		/// </summary>
		private static readonly Regex reStar = new Regex(@",\s*\*(\s+from\s+(\w+)(?:\s+(?:as\s+)?(?!(?:where|group|order|left|right|inner|join|cross|union|limit|having)\b)(\w+))?)", RegexOptions.IgnoreCase);

		/// <summary>
		/// 给定 SQL 按 SQL Server 写成，MariaDB 缺少其中几种写法，只在这里转换（字符串常量内不动）：
		/// dbo.表名 -> 表名；isnull(a,b) -> ifnull(a,b)；getdate() -> now()；len( -> char_length(；
		/// [名称] -> `名称`；select top N ... -> select ... LIMIT N（子查询中的也转换）；
		/// 列名 character（MariaDB 的保留字）-> `character`；跟在其他选择项后的 ,* from 表 [别名] -> ,别名.* from 表 别名；
		/// alter column 列名 类型 -> modify column 列名 类型；exec 过程名 '参数', ... -> call 过程名('参数', ...)；
		/// like 后的字符串常量中 [[]（SQL Server 中的字符 [）-> [。
		/// </summary>
		public static string MapSql(string strSql)
		{
			if (strSql == null)
			{
				return null;
			}
			StringBuilder sb = new StringBuilder();
			int start = 0;
			while (start < strSql.Length)
			{
				// The text alternates between code, which is rewritten, and quoted literals, which
				// are copied. Each pass handles the code up to the next quote.
				int quote = strSql.IndexOf('\'', start);
				string code = quote < 0 ? strSql.Substring(start) : strSql.Substring(start, quote - start);
				code = reDbo.Replace(code, "");
				code = reIsNull.Replace(code, "ifnull(");
				code = reGetDate.Replace(code, "now()");
				code = reLen.Replace(code, "char_length(");
				code = reBracket.Replace(code, "`$1`");
				code = reCharacter.Replace(code, "`character`");
				code = reAlterColumn.Replace(code, "modify$1");
				code = reStar.Replace(code, delegate(Match m) { return ", " + (m.Groups[3].Success ? m.Groups[3].Value : m.Groups[2].Value) + ".*" + m.Groups[1].Value; });
				sb.Append(code);
				if (quote < 0)
				{
					break;
				}
				int end = quote + 1;
				// A doubled quote is an escaped quote inside the literal. A literal with no
				// closing quote runs to the end of the text.
				while (end < strSql.Length)
				{
					if (strSql[end] == '\'')
					{
						if (end + 1 < strSql.Length && strSql[end + 1] == '\'')
						{
							end += 2;
							continue;
						}
						break;
					}
					end++;
				}
				end = Math.Min(end + 1, strSql.Length);
				string literal = strSql.Substring(quote, end - quote);
				// When the code before it ends in LIKE, like '%[[]x%' becomes like '%[x%', since
				// MariaDB's LIKE gives '[' no special meaning.
				sb.Append(reLike.IsMatch(code) ? literal.Replace("[[]", "[") : literal);
				start = end;
			}
			// TOP is rewritten after the whole text is rebuilt, because its LIMIT may land past
			// later literals. The exec rewrite comes last.
			return reExec.Replace(MapTop(sb.ToString()), "call $1($2)");
		}

		/// <summary>
		/// select [distinct] top N ... -> select [distinct] ... LIMIT N，子查询 (select top N ...) 的 LIMIT 加在它的右括号前。
		/// </summary>
		private static string MapTop(string strSql)
		{
			// Literal contents are blanked to spaces at the same positions. Parentheses and
			// keywords inside strings are then ignored, while indexes still match strSql.
			char[] mask = strSql.ToCharArray();
			bool inString = false;
			for (int i = 0; i < mask.Length; i++)
			{
				if (mask[i] == '\'')
				{
					inString = !inString;
				}
				else if (inString)
				{
					mask[i] = ' ';
				}
			}
			string masked = new string(mask);
			MatchCollection ms = reTop.Matches(masked);
			// Matches are handled from last to first, so edits never shift the positions of the
			// matches still to come.
			for (int k = ms.Count - 1; k >= 0; k--)
			{
				Match m = ms[k];
				int scopeEnd = masked.Length;
				int before = m.Index - 1;
				while (before >= 0 && Char.IsWhiteSpace(masked[before]))
				{
					before--;
				}
				int depth = 0;
				// The scope ends at the first unmatched ')' or at a ';' at depth 0; otherwise it
				// ends at the end of the text.
				for (int i = m.Index; i < masked.Length; i++)
				{
					if (masked[i] == '(')
					{
						depth++;
					}
					else if (masked[i] == ')' || (masked[i] == ';' && depth == 0))
					{
						if (depth == 0)
						{
							scopeEnd = i;
							break;
						}
						depth--;
					}
				}
				// A match right after '(' with no closing parenthesis found is left unchanged.
				if (before >= 0 && masked[before] == '(' && scopeEnd == masked.Length)
				{
					continue;
				}
				int topStart = m.Groups[2].Index;
				int topEnd = m.Index + m.Length;
				// Example: "(select top 5 id from t order by id) x" becomes "(select id from t
				// order by id LIMIT 5) x", and "select top 10 * from t where a=1;" becomes "select
				// * from t where a=1 LIMIT 10;".
				strSql = strSql.Substring(0, topStart) + strSql.Substring(topEnd, scopeEnd - topEnd).TrimEnd() + " LIMIT " + m.Groups[3].Value + strSql.Substring(scopeEnd);
				masked = masked.Substring(0, topStart) + masked.Substring(topEnd, scopeEnd - topEnd).TrimEnd() + " LIMIT " + m.Groups[3].Value + masked.Substring(scopeEnd);
			}
			return strSql;
		}
		#endregion

		/// <summary>
		/// 把连接字符串（SQL Server 的写法）转成 MySql.Data 的连接字符串。
		/// </summary>
		public static string ToMySqlConnectionString(string strConn)
		{
			DBConnection conn = new DBConnection(strConn);
			MySqlConnectionStringBuilder mb = new MySqlConnectionStringBuilder();
			string server = conn.DBServer == null ? "127.0.0.1" : conn.DBServer;
			uint port = 0;
			int comma = server.IndexOf(',');
			if (comma > 0)
			{
				UInt32.TryParse(server.Substring(comma + 1).Trim(), out port);
				server = server.Substring(0, comma).Trim();
			}
			if (conn.DBPort != null && conn.DBPort.Length != 0)
			{
				// An explicit Port key overrides the comma port. An unparsable or zero port leaves
				// the driver default in place.
				UInt32.TryParse(conn.DBPort, out port);
			}
			mb.Server = server;
			if (port != 0)
			{
				mb.Port = port;
			}
			if (conn.DBName != null)
			{
				mb.Database = conn.DBName;
			}
			if (conn.DBUser != null)
			{
				mb.UserID = conn.DBUser;
			}
			if (conn.DBPwd != null)
			{
				mb.Password = conn.DBPwd;
			}
			mb.CharacterSet = "utf8mb4";
			mb.SslMode = MySqlSslMode.None;
			// Zero dates come back as DateTime.MinValue instead of raising errors.
			mb.ConvertZeroDateTime = true;
			// AllowUserVariables lets SQL use @variables without them being read as missing
			// parameters. Commands time out after 300 seconds.
			mb.AllowUserVariables = true;
			mb.DefaultCommandTimeout = 300;
			return mb.ConnectionString;
		}

		public override string ConnectionString
		{
			get
			{
				return connectionString;
			}
			set
			{
				connectionString = value;
				mysqlConnectionString = null;
			}
		}

		private string MySqlConnectionString
		{
			get
			{
				if (mysqlConnectionString == null)
				{
					mysqlConnectionString = ToMySqlConnectionString(connectionString);
				}
				return mysqlConnectionString;
			}
		}

		public override IDbCommand Command
		{
			get
			{
				return command;
			}
			set
			{
				command = value;
			}
		}

		public override bool HasTransaction
		{
			get
			{
				return transaction != null;
			}
			set
			{
				// Setting true starts a transaction only if none is open.
				if (value && transaction == null)
				{
					BeginTransaction();
				}
				else if (!value && transaction != null)
				{
					// Setting false closes the whole nest at once: depth drops to 1 so the next
					// end finishes it, committing unless a rollback was asked for.
					transLevel = 1;
					EndTransaction(!transRollback);
				}
			}
		}

		private MySqlConnection OpenConnection()
		{
			// Inside a transaction every command uses the transaction's connection; otherwise a
			// new connection is opened for each call.
			if (transConnection != null)
			{
				return transConnection;
			}
			MySqlConnection conn = new MySqlConnection(MySqlConnectionString);
			conn.Open();
			return conn;
		}

		private void CloseConnection(MySqlConnection conn)
		{
			// The transaction's connection stays open until EndTransaction closes it.
			if (conn != transConnection)
			{
				conn.Close();
			}
		}

		private MySqlCommand CreateCommand(MySqlConnection conn, string strSql, IDataParameter[] parameters)
		{
			MySqlCommand cmd = new MySqlCommand(MapSql(strSql), conn);
			// This is null when no transaction is open, which leaves the command outside any
			// transaction.
			cmd.Transaction = transaction;
			if (parameters != null)
			{
				foreach (IDataParameter p in parameters)
				{
					// Null entries in the array are skipped.
					if (p != null)
					{
						cmd.Parameters.Add(p);
					}
				}
			}
			command = cmd;
			return cmd;
		}

		private void ReleaseParameters(MySqlCommand cmd)
		{
			// Detaches the caller's parameter objects from the finished command.
			cmd.Parameters.Clear();
		}

		public override void BeginTransaction()
		{
			if (transaction == null)
			{
				transConnection = new MySqlConnection(MySqlConnectionString);
				transConnection.Open();
				transaction = transConnection.BeginTransaction();
				transLevel = 0;
				transRollback = false;
			}
			// The first call opens the connection and the transaction; later calls only deepen the
			// nest.
			transLevel++;
		}

		public override void EndTransaction(bool bCommit)
		{
			if (transaction == null)
			{
				return;
			}
			if (!bCommit)
			{
				transRollback = true;
			}
			// Example: Begin, Begin, End(false), End(true) takes the depth to 2, 1, 0, then rolls
			// back because the inner end asked for it.
			transLevel--;
			if (transLevel > 0)
			{
				return;
			}
			try
			{
				if (transRollback)
				{
					transaction.Rollback();
				}
				else
				{
					transaction.Commit();
				}
			}
			finally
			{
				// Runs even when commit or rollback throws, so the state is reset for the next
				// BeginTransaction.
				transConnection.Close();
				transaction = null;
				transConnection = null;
				transLevel = 0;
				transRollback = false;
			}
		}

		public override IDataParameter CreateParameter(int nSize)
		{
			MySqlParameter p = new MySqlParameter();
			if (nSize > 0)
			{
				// Name and value are left to the caller, as Param shows.
				p.Size = nSize;
			}
			return p;
		}

		public override void ExecNonQuery(string strSql)
		{
			ExecNonQuery(strSql, null);
		}

		public override void ExecNonQuery(string strSql, IDataParameter[] parameters)
		{
			MySqlConnection conn = OpenConnection();
			try
			{
				MySqlCommand cmd = CreateCommand(conn, strSql, parameters);
				cmd.ExecuteNonQuery();
				ReleaseParameters(cmd);
			}
			finally
			{
				CloseConnection(conn);
			}
		}

		public override DataSet ExecProcedure(string strProcedure, IDataParameter[] parameters)
		{
			MySqlConnection conn = OpenConnection();
			try
			{
				MySqlCommand cmd = CreateCommand(conn, strProcedure, parameters);
				// CreateCommand ran MapSql on the name; resetting CommandText and CommandType
				// calls the procedure by its plain name.
				cmd.CommandText = strProcedure;
				cmd.CommandType = CommandType.StoredProcedure;
				DataSet ds = new DataSet();
				new MySqlDataAdapter(cmd).Fill(ds);
				ReleaseParameters(cmd);
				return ds;
			}
			finally
			{
				CloseConnection(conn);
			}
		}

		public override void FillDataSet(DataSet ds, string strSql, string strTableName)
		{
			FillDataSet(ds, strSql, null, strTableName);
		}

		public override void FillDataSet(DataSet ds, string strSql, IDataParameter[] parameters, string strTableName)
		{
			MySqlConnection conn = OpenConnection();
			try
			{
				MySqlCommand cmd = CreateCommand(conn, strSql, parameters);
				MySqlDataAdapter da = new MySqlDataAdapter(cmd);
				if (strTableName == null || strTableName.Length == 0)
				{
					da.Fill(ds);
				}
				else
				{
					da.Fill(ds, strTableName);
				}
				ReleaseParameters(cmd);
			}
			finally
			{
				CloseConnection(conn);
			}
		}

		public override DataView QueryDataView(string strSql, string strName)
		{
			return QueryDataView(strSql, null, strName);
		}

		public override DataView QueryDataView(string strSql, IDataParameter[] parameters, string strName)
		{
			DataSet ds = new DataSet();
			string name = (strName == null || strName.Length == 0) ? "Table" : strName;
			FillDataSet(ds, strSql, parameters, name);
			// the table leaves its DataSet: callers add it to DataSets of their own (export to XML)
			DataTable table = ds.Tables[name];
			ds.Tables.Remove(table);
			return table.DefaultView;
		}

		public override object[] QueryOneRecord(string strSql)
		{
			return QueryOneRecord(strSql, null);
		}

		public override object[] QueryOneRecord(string strSql, IDataParameter[] parameters)
		{
			MySqlConnection conn = OpenConnection();
			try
			{
				MySqlCommand cmd = CreateCommand(conn, strSql, parameters);
				object[] result = null;
				// Only the first row is read; no row gives null.
				using (MySqlDataReader reader = cmd.ExecuteReader())
				{
					if (reader.Read())
					{
						result = new object[reader.FieldCount];
						reader.GetValues(result);
					}
				}
				ReleaseParameters(cmd);
				return result;
			}
			finally
			{
				CloseConnection(conn);
			}
		}

		/// <summary>
		/// 表的字段定义，每个字段一行（ColumnName、DataType、ColumnSize ...）。
		/// </summary>
		public override DataView QueryFieldDataView(string strTable)
		{
			MySqlConnection conn = OpenConnection();
			try
			{
				// WHERE 1=0 with SchemaOnly fetches column metadata without any rows, giving one
				// schema row per column.
				MySqlCommand cmd = CreateCommand(conn, "SELECT * FROM " + strTable + " WHERE 1=0", null);
				DataTable schema;
				using (MySqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SchemaOnly))
				{
					schema = reader.GetSchemaTable();
				}
				schema.TableName = strTable;
				return schema.DefaultView;
			}
			finally
			{
				CloseConnection(conn);
			}
		}

		private IDataParameter Param(string name, object value)
		{
			IDataParameter p = CreateParameter(0);
			p.ParameterName = name;
			p.Value = value;
			return p;
		}

		public override string GetNewId(string strTable)
		{
			return GetNewIds(strTable, 1)[0];
		}

		/// <summary>
		/// 表的新编号：s_newid 记录每张表已发出的最大编号；某表第一次取号时，从该表第一列现有的最大数字接着编。
		/// </summary>
		public override string[] GetNewIds(string strTable, int nNum)
		{
			if (nNum <= 0)
			{
				return new string[0];
			}
			// The s_newid key is the lowercased name without dbo., so "dbo.Emp" and "emp" share
			// one counter.
			string table = reDbo.Replace(strTable, "").Trim().ToLower();
			object[] cur = QueryOneRecord("SELECT currentid FROM s_newid WHERE tablename=@t", new IDataParameter[]{Param("@t", table)});
			if (cur == null)
			{
				// The first request for a table seeds its counter with the largest number in the
				// table's first column. Any failure seeds 0.
				long max = 0;
				try
				{
					object[] col = QueryOneRecord("SELECT column_name FROM information_schema.columns WHERE table_schema=database() AND table_name=@t ORDER BY ordinal_position LIMIT 1", new IDataParameter[]{Param("@t", table)});
					if (col != null)
					{
						object[] m = QueryOneRecord("SELECT MAX(CAST(`" + col[0].ToString() + "` AS SIGNED)) FROM `" + table + "`");
						if (m != null && m[0] != DBNull.Value)
						{
							max = Convert.ToInt64(m[0]);
						}
					}
				}
				catch
				{
					max = 0;
				}
				// INSERT IGNORE skips a duplicate-key error instead of failing, so a counter row
				// that is already there stays as it is.
				ExecNonQuery("INSERT IGNORE INTO s_newid(tablename,currentid) VALUES(@t,@m)", new IDataParameter[]{Param("@t", table), Param("@m", max)});
			}
			// The increment and LAST_INSERT_ID run as one command on one connection, and
			// LAST_INSERT_ID(expr) is kept per connection, so each caller reads back its own new
			// value. Example: with currentid 10 and nNum 3 the row becomes 13 and the ids are 11,
			// 12, 13.
			object[] last = QueryOneRecord("UPDATE s_newid SET currentid=LAST_INSERT_ID(currentid+@n) WHERE tablename=@t; SELECT LAST_INSERT_ID()", new IDataParameter[]{Param("@t", table), Param("@n", nNum)});
			long lastid = Convert.ToInt64(last[0]);
			string[] ids = new string[nNum];
			for (int i = 0; i < nNum; i++)
			{
				ids[i] = (lastid - nNum + 1 + i).ToString();
			}
			return ids;
		}

		/// <summary>
		/// 把 dv 的行导入表 strTable：键值已存在的行更新，其余插入。
		/// </summary>
		public override void ImportData(string strTable, DataView dv, string strKeyColumn)
		{
			// With no open transaction, the import runs in its own and rolls back on any error.
			// Inside a caller's transaction, ending it is left to the caller.
			bool bOwnTrans = transaction == null;
			if (bOwnTrans)
			{
				BeginTransaction();
			}
			try
			{
				for (int i = 0; i < dv.Count; i++)
				{
					DataRowView row = dv[i];
					object key = strKeyColumn == null ? null : row[strKeyColumn];
					bool exists = false;
					// A null key column or an empty key value always leads to an insert.
					if (key != null && key != DBNull.Value && key.ToString().Length != 0)
					{
						object[] r = QueryOneRecord("SELECT COUNT(*) FROM " + strTable + " WHERE " + strKeyColumn + "=@k", new IDataParameter[]{Param("@k", key)});
						exists = r != null && Convert.ToInt32(r[0]) > 0;
					}
					DataColumnCollection cols = dv.Table.Columns;
					IDataParameter[] ps = new IDataParameter[cols.Count + 1];
					StringBuilder names = new StringBuilder();
					StringBuilder values = new StringBuilder();
					StringBuilder sets = new StringBuilder();
					for (int j = 0; j < cols.Count; j++)
					{
						// Parameters @p0, @p1 and so on follow column order. The update adds @k
						// for the key; the insert uses only the column parameters.
						ps[j] = Param("@p" + j, row[j]);
						if (j > 0)
						{
							names.Append(",");
							values.Append(",");
							sets.Append(",");
						}
						names.Append("`" + cols[j].ColumnName + "`");
						values.Append("@p" + j);
						sets.Append("`" + cols[j].ColumnName + "`=@p" + j);
					}
					if (exists)
					{
						ps[cols.Count] = Param("@k", key);
						ExecNonQuery("UPDATE " + strTable + " SET " + sets + " WHERE " + strKeyColumn + "=@k", ps);
					}
					else
					{
						IDataParameter[] ins = new IDataParameter[cols.Count];
						Array.Copy(ps, ins, cols.Count);
						ExecNonQuery("INSERT INTO " + strTable + "(" + names + ") VALUES(" + values + ")", ins);
					}
				}
				if (bOwnTrans)
				{
					EndTransaction(true);
				}
			}
			catch
			{
				if (bOwnTrans)
				{
					EndTransaction(false);
				}
				throw;
			}
		}

		public override bool IsConnectionOpen()
		{
			// True only while a transaction holds its connection open.
			return transConnection != null && transConnection.State == ConnectionState.Open;
		}

		public override bool IsValid()
		{
			try
			{
				// Inside a transaction the existing connection is reused, so this returns true
				// without making a new connection.
				MySqlConnection conn = OpenConnection();
				CloseConnection(conn);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// 字段改名（自定义字段的列名随显示名改变）。
		/// </summary>
		public bool RenameColumn(string strTable, string strOldName, string strNewName)
		{
			// Backticks inside the names are doubled so each name stays one quoted identifier.
			ExecNonQuery("ALTER TABLE " + strTable + " RENAME COLUMN `" + strOldName.Replace("`", "``") + "` TO `" + strNewName.Replace("`", "``") + "`");
			return true;
		}
	}
}
