/*
 * Numeric database type codes: Ole is 0, MSSQL is 1 and ODBC is 2.
 */
namespace rennenex.db
{
	/// <summary>
	/// 数据库类型。GlobalParams.dbType、DBConnection.DBType 取这里的值；
	/// DBType.DBSourceType 与 CommandGlobalVarStringValue 是同一组值的另外两个名字。
	/// </summary>
	public class DBType
	{
		public const int Ole = 0;
		public const int MSSQL = 1;
		public const int ODBC = 2;

		/// <summary>
		/// Nested aliases holding the same three values.
		/// </summary>
		public class DBSourceType
		{
			public const int OleDBSource = DBType.Ole;
			public const int MSSqlSource = DBType.MSSQL;
			public const int OdbcSource = DBType.ODBC;
		}
	}
}
