namespace hr.business.bi
{
	/// <summary>
	/// 常量列名类(中文)
	/// </summary>
	public struct BaseSalaryFactorRefCnColumn
	{

		/// <summary>
		/// 别名:bf
		/// 类型:Sequence
		/// 长度:10
		/// 非空:true
		/// </summary>
		public const string BASESALARYFACTORREFID = "基本工资系数编号";
        

		/// <summary>
		/// 别名:pi.employeename
		/// 类型:VARCHARACTER
		/// 长度:16
		/// 非空:true
		/// </summary>
		public const string FACTORNAME = "基本工资系数名称";
        

		/// <summary>
		/// 别名:
		/// 类型:INT
		/// 长度:10
		/// 非空:true
		/// </summary>
		public const string BASESALARY = "基本工资";
        

		/// <summary>
		/// 别名:
		/// 类型:VARCHARACTER
		/// 长度:512
		/// 非空:false
		/// </summary>
		public const string DESCRIPTION = "备注";
        
		/// <summary>
		/// 默认查询返回的所有列
		/// </summary>
		public static readonly string[] Columns = {"基本工资系数编号"	,"基本工资系数名称"	,"基本工资"	,"备注"	};
	}
}
