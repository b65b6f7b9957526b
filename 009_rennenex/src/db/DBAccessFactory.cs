/*
 * Hands out database access objects: one shared instance for the application's own database, plus
 * a cache keyed by explicit connection string. All of this work runs under a lock on the cache.
 * Reset drops both so that changed connection details take effect.
 */
using System.Collections;
using rennenex.report;
using rennenex.util.system;

namespace rennenex.db
{
	/// <summary>
	/// 取得数据库访问对象。同一连接字符串返回同一个对象，事务因此跨调用保持。
	/// </summary>
	public class DBAccessFactory
	{
		/// <summary>
		/// Instance for the application database, rebuilt when its connection string changes.
		/// </summary>
		private static DBAbstractFactory dbaccess = null;
		/// <summary>
		/// Instances for explicit connection strings; they are only replaced after Reset.
		/// </summary>
		private static Hashtable accesses = new Hashtable();

		/// <summary>
		/// 程序的数据库（GlobalParams.dbConnectionString，未设置时取 ConnectInfo 的连接信息）。
		/// </summary>
		public static DBAbstractFactory GetDBAccess()
		{
			return GetDBAccess(null);
		}

		/// <summary>
		/// strConnectionString 为空时返回程序的数据库，否则返回该连接字符串的数据库。
		/// </summary>
		public static DBAbstractFactory GetDBAccess(string strConnectionString)
		{
			lock (accesses)
			{
				if (strConnectionString == null || strConnectionString.Length == 0)
				{
					string strConn = GlobalParams.dbConnectionString;
					if (strConn == null || strConn.Length == 0)
					{
						strConn = ConnectInfo.GetConnectInfo(GlobalParams.applicationName);
					}
					//连接字符串改变（且不在事务中）时按新的连接字符串创建
					if (dbaccess == null || (dbaccess.ConnectionString != strConn && !dbaccess.HasTransaction))
					{
						// While a transaction is open the old instance is kept even after the
						// string changes, so the transaction ends on the connection it began on.
						dbaccess = new DBConnection(strConn).GetDBAccess();
					}
					return dbaccess;
				}
				DBAbstractFactory access = (DBAbstractFactory)accesses[strConnectionString];
				if (access == null)
				{
					access = new DBConnection(strConnectionString).GetDBAccess();
					accesses[strConnectionString] = access;
				}
				return access;
			}
		}

		/// <summary>
		/// 连接字符串改变后调用，下次 GetDBAccess 按新的连接字符串创建。
		/// </summary>
		public static void Reset()
		{
			lock (accesses)
			{
				dbaccess = null;
				accesses.Clear();
			}
		}

		/// <summary>
		/// Excel 文件的访问对象。
		/// </summary>
		public static IExcelAccess GetExcelAccess(string strFilePath)
		{
			// A new object is created on every call; Excel access is not cached.
			ExcelAccess access = new ExcelAccess();
			access.FilePath = strFilePath;
			return access;
		}
	}
}
