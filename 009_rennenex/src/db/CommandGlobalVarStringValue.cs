/*
 * Other names for the DBType constants; each one equals its DBType value.
 */
namespace rennenex.db
{
	/// <summary>
	/// 数据库类型的另一组名字，值同 DBType。
	/// </summary>
	public class CommandGlobalVarStringValue
	{
		public const int OLEDB = DBType.Ole;
		public const int SQLSERVER = DBType.MSSQL;
		public const int ODBC = DBType.ODBC;
	}
}
