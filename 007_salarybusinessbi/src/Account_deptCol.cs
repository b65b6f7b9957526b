/*
 * Names the columns of the account-department relation table, once as Chinese headers and once as
 * lower-case identifiers, with each set also gathered in a Columns array.
 */
namespace salary.business.bi
{
	/// <summary>
	/// 帐套部门关系表 - 中文列名
	/// </summary>
	public struct Account_deptCnColumn
	{
		/// <summary>
		/// 帐套部门编号
		/// </summary>
		public const string ACCOUNT_DEPTID = "帐套部门编号";
		/// <summary>
		/// 帐套编号
		/// </summary>
		public const string ACCOUNTID = "帐套编号";
		/// <summary>
		/// 部门编号
		/// </summary>
		public const string DEPTID = "部门编号";
		public static readonly string[] Columns = new string[]
		{
			Account_deptCnColumn.ACCOUNT_DEPTID,
			Account_deptCnColumn.ACCOUNTID,
			Account_deptCnColumn.DEPTID
		};
	}
	/// <summary>
	/// 帐套部门关系表 - 英文列名
	/// </summary>
	public struct Account_deptEnColumn
	{
		public const string ACCOUNT_DEPTID = "account_deptid";
		public const string ACCOUNTID = "accountid";
		public const string DEPTID = "deptid";
		/// <summary>
		/// Uses the same three-entry order as the Chinese array. Index 1 pairs accountid with 帐套编号,
		/// the same pair the account table defines.
		/// </summary>
		public static readonly string[] Columns = new string[]
		{
			Account_deptEnColumn.ACCOUNT_DEPTID,
			Account_deptEnColumn.ACCOUNTID,
			Account_deptEnColumn.DEPTID
		};
	}
}
