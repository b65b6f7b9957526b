/*
 * Names the employee-account relation table's three columns as Chinese headers and lower-case
 * identifiers, with one Columns array per language.
 */
namespace salary.business.bi
{
	/// <summary>
	/// 员工帐套关系表 - 中文列名
	/// </summary>
	public struct EmployeeAccountCnColumn
	{
		/// <summary>
		/// 员工帐套编号
		/// </summary>
		public const string EMPLOYEEACCOUNTID = "员工帐套编号";
		/// <summary>
		/// 员工编号
		/// </summary>
		public const string EMPLOYEEID = "员工编号";
		/// <summary>
		/// 帐套编号
		/// </summary>
		public const string ACCOUNTID = "帐套编号";
		public static readonly string[] Columns = new string[]
		{
			EmployeeAccountCnColumn.EMPLOYEEACCOUNTID,
			EmployeeAccountCnColumn.EMPLOYEEID,
			EmployeeAccountCnColumn.ACCOUNTID
		};
	}
	/// <summary>
	/// 员工帐套关系表 - 英文列名
	/// </summary>
	public struct EmployeeAccountEnColumn
	{
		public const string EMPLOYEEACCOUNTID = "employeeaccountid";
		public const string EMPLOYEEID = "employeeid";
		public const string ACCOUNTID = "accountid";
		/// <summary>
		/// Index 1 (employeeid) and index 2 (accountid) reuse the identifiers and Chinese headers
		/// of the monthly attendance and account tables, which lets rows from those tables be
		/// matched by the same names.
		/// </summary>
		public static readonly string[] Columns = new string[]
		{
			EmployeeAccountEnColumn.EMPLOYEEACCOUNTID,
			EmployeeAccountEnColumn.EMPLOYEEID,
			EmployeeAccountEnColumn.ACCOUNTID
		};
	}
}
