namespace humanresource.business.bi
{
	/// <summary>
	/// 字段列表
	/// </summary>
	public struct BankAccountCnColumn 
	{
		/// <summary>
		/// 银行账户编号
		/// </summary>
		public const string BANKACCOUNTID="银行账户编号";
		/// <summary>
		/// 员工编号
		/// </summary>
		public const string EMPLOYEEID="员工编号";
		/// <summary>
		/// 账号
		/// </summary>
		public const string ACCOUNTNO="账号";
		/// <summary>
		/// 银行名称
		/// </summary>
		public const string BANKNAME="银行名称";
		/// <summary>
		/// 户名
		/// </summary>
		public const string ACCOUTNAME="户名";
		/// <summary>
		/// 中文名称列表
		/// </summary>
		public static readonly string[] Columns=new string[]{"银行账户编号","员工编号","账号","银行名称","户名"};
	}
}
