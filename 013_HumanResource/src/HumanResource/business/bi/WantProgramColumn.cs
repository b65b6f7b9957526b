namespace humanresource.business.bi
{
	/// <summary>
	/// WantProgramEnColumn 的摘要说明。
	/// </summary>
	public struct WantProgramEnColumn
	{
		/// <summary>
		/// 部门职务编号
		/// </summary>
		public const string DEPTPOSITIONID="deptpositionid";
		/// <summary>
		/// 合理人数
		/// </summary>
		public const string INREASONCOUT="inreasoncout";
		/// <summary>
		/// 缺口人数	
		/// </summary>
		public const string RCOUNT="rcount";
		/// <summary>
		/// 文化要求
		/// </summary>
		public const string DEGREEDESIRE="degreedesire";
		/// <summary>
		/// 年龄要求
		/// </summary>
		public const string AGEDESIRE="agedesire";
		/// <summary>
		/// 计划人数
		/// </summary>
		public const string PROGRAMCOUNT="programcount";
		/// <summary>
		/// 描述
		/// </summary>
		public const string DESCRIPTION="description";

		/// <summary>
		/// The seven names follow the same order as WantProgramCnColumn.Columns, so one index finds
		/// the matching entry in either array. Readonly only stops the field being reassigned;
		/// elements can still be overwritten.
		/// </summary>
		public static readonly string[] Columns=new string[]{DEPTPOSITIONID,INREASONCOUT,RCOUNT,DEGREEDESIRE,AGEDESIRE,PROGRAMCOUNT,DESCRIPTION};
	}
	/// <summary>
	/// WantProgramCnColumn
	/// </summary>
	public struct WantProgramCnColumn
	{
		/// <summary>
		/// 部门职务编号
		/// </summary>
		public const string DEPTPOSITIONID="部门职务编号";
		/// <summary>
		/// 合理人数
		/// </summary>
		public const string INREASONCOUT="合理人数";
		/// <summary>
		/// 缺口人数	
		/// </summary>
		public const string RCOUNT="缺口人数";
		/// <summary>
		/// 文化要求
		/// </summary>
		public const string DEGREEDESIRE="文化要求";
		/// <summary>
		/// 年龄要求
		/// </summary>
		public const string AGEDESIRE="年龄要求";
		/// <summary>
		/// 计划人数
		/// </summary>
		public const string PROGRAMCOUNT="计划人数";
		/// <summary>
		/// 描述
		/// </summary>
		public const string DESCRIPTION="描述";

		/// <summary>
		/// Chinese headings in the same order as WantProgramEnColumn.Columns; keep both arrays the
		/// same length and order when a column changes.
		/// </summary>
		public static readonly string[] Columns=new string[]{DEPTPOSITIONID,INREASONCOUT,RCOUNT,DEGREEDESIRE,AGEDESIRE,PROGRAMCOUNT,DESCRIPTION};
	}
}
