namespace hr.business.bi
{
	/// <summary>
	/// English database column names. Each constant and each Columns entry line up by position with
	/// BaseSalaryFactorRefCnColumn, so the same index maps a column to its caption.
	/// </summary>
	public struct BaseSalaryFactorRefEnColumn
	{

		/// <summary>
		/// 别名:bf
		/// 类型:Sequence
		/// 长度:10
		/// 非空:true
		/// </summary>
		public const string BASESALARYFACTORREFID = "basesalaryfactorrefid";
        

		/// <summary>
		/// 别名:pi.employeename
		/// 类型:VARCHARACTER
		/// 长度:16
		/// 非空:true
		/// </summary>
		public const string FACTORNAME = "factorname";
        

		/// <summary>
		/// 别名:
		/// 类型:INT
		/// 长度:10
		/// 非空:true
		/// </summary>
		public const string BASESALARY = "basesalary";
        

		/// <summary>
		/// 别名:
		/// 类型:VARCHARACTER
		/// 长度:512
		/// 非空:false
		/// </summary>
		public const string DESCRIPTION = "description";
        
		/// <summary>
		/// 默认查询返回的所有列
		/// </summary>
		public static readonly string[] Columns = {
			BaseSalaryFactorRefEnColumn.BASESALARYFACTORREFID	,
			BaseSalaryFactorRefEnColumn.FACTORNAME	,
			BaseSalaryFactorRefEnColumn.BASESALARY	,
			BaseSalaryFactorRefEnColumn.DESCRIPTION	
		};
	}
}
