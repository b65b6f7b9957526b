/*
 * Splits a connection string into server, port, database, user and password, and infers the
 * database type from which keys occur. GetDBAccess turns the result into a SqlServerAccess and
 * rejects any other type.
 */
using System;
using System.Data.Common;

namespace rennenex.db
{
	/// <summary>
	/// 解析连接字符串，得到服务器、数据库、用户、密码和数据库类型。
	/// </summary>
	public class DBConnection
	{
		private string connectionString;
		private string dbServer;
		private string dbPort;
		private string dbName;
		private string dbUser;
		private string dbPwd;
		/// <summary>
		/// Stays MSSQL unless a Provider, Driver or DSN key changes it.
		/// </summary>
		private int dbType = rennenex.db.DBType.MSSQL;

		public DBConnection(string strConnectionString)
		{
			connectionString = strConnectionString;
			// Null or blank input leaves every part null and the type MSSQL.
			if (strConnectionString == null || strConnectionString.Trim().Length == 0)
			{
				return;
			}
			DbConnectionStringBuilder sb = new DbConnectionStringBuilder();
			sb.ConnectionString = strConnectionString;
			foreach (string key in sb.Keys)
			{
				string value = sb[key].ToString();
				// Keys are lowercased and spaces removed, so "Data Source" and "User ID" match
				// "datasource" and "userid"; unknown keys are ignored. Example:
				// "Server=db,3307;Database=hr;Uid=sa" gives server "db,3307", name hr and user sa.
				switch (key.ToLower().Replace(" ", ""))
				{
					case "datasource":
					case "server":
					case "address":
					case "addr":
					case "host":
						dbServer = value;
						break;
					case "port":
						dbPort = value;
						break;
					case "initialcatalog":
					case "database":
						dbName = value;
						break;
					case "userid":
					case "uid":
					case "user":
					case "username":
						dbUser = value;
						break;
					case "password":
					case "pwd":
						dbPwd = value;
						break;
					case "provider":
						dbType = rennenex.db.DBType.Ole;
						break;
					case "driver":
					case "dsn":
						dbType = rennenex.db.DBType.ODBC;
						break;
				}
			}
		}

		public string ConnectionString
		{
			get
			{
				return connectionString;
			}
		}

		public string DBServer
		{
			get
			{
				return dbServer;
			}
		}

		public string DBPort
		{
			get
			{
				return dbPort;
			}
		}

		public string DBName
		{
			get
			{
				return dbName;
			}
		}

		public string DBUser
		{
			get
			{
				return dbUser;
			}
		}

		public string DBPwd
		{
			get
			{
				return dbPwd;
			}
		}

		/// <summary>
		/// 数据库类型，取 DBType 的值。
		/// </summary>
		public int DBType
		{
			get
			{
				return dbType;
			}
		}

		/// <summary>
		/// 本连接的数据库访问对象。
		/// </summary>
		public DBAbstractFactory GetDBAccess()
		{
			// OLE DB and ODBC strings throw NotSupportedException. The original string, not the
			// parsed parts, is passed to SqlServerAccess.
			if (dbType != rennenex.db.DBType.MSSQL)
			{
				throw new NotSupportedException("不支持的数据库类型：" + dbType);
			}
			return new SqlServerAccess(connectionString);
		}
	}
}
