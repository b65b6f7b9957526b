/*
 * Holds the account table's column names twice: Chinese display headers in AccountCnColumn and
 * lower-case database identifiers in AccountEnColumn. Each struct also has a Columns array that
 * lists its four names.
 */
namespace salary.business.bi
{
	/// <summary>
	/// 帐套表 - 中文列名
	/// </summary>
	public struct AccountCnColumn
	{
		/// <summary>
		/// 帐套编号
		/// </summary>
		public const string ACCOUNTID = "帐套编号";
		/// <summary>
		/// 帐套名称
		/// </summary>
		public const string ACCOUNTNAME = "帐套名称";
		/// <summary>
		/// 帐套状态
		/// </summary>
		public const string ACCOUNTSTATUS = "帐套状态";
		/// <summary>
		/// 描述
		/// </summary>
		public const string DESCRIPTION = "描述";
		public static readonly string[] Columns = new string[]
		{
			AccountCnColumn.ACCOUNTID,
			AccountCnColumn.ACCOUNTNAME,
			AccountCnColumn.ACCOUNTSTATUS,
			AccountCnColumn.DESCRIPTION
		};
	}
	/// <summary>
	/// 帐套表 - 英文列名
	/// </summary>
	public struct AccountEnColumn
	{
		public const string ACCOUNTID = "accountid";
		public const string ACCOUNTNAME = "accountname";
		public const string ACCOUNTSTATUS = "accountstatus";
		public const string DESCRIPTION = "description";
		/// <summary>
		/// Lists the same four columns in the same order as AccountCnColumn.Columns, so the two
		/// arrays pair up by index. For example, index 0 pairs accountid with 帐套编号.
		/// </summary>
		public static readonly string[] Columns = new string[]
		{
			AccountEnColumn.ACCOUNTID,
			AccountEnColumn.ACCOUNTNAME,
			AccountEnColumn.ACCOUNTSTATUS,
			AccountEnColumn.DESCRIPTION
		};
	}
}
