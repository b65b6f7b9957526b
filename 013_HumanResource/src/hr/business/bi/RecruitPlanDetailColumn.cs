namespace hr.business.bi
{
	/// <summary>
	/// RecruitPlanDetailEnColumn 的摘要说明。
	/// </summary>
	public struct RecruitPlanDetailEnColumn
	{
		/// <summary>
		/// 招聘计划明细编号
		/// </summary>
		public const string RECRUITPLANDETAILID="recruitplandetailid";
		/// <summary>
		/// 年度用人计划编号
		/// </summary>
		public const string RECRUITPLANID="recruitplanid";
		/// <summary>
		/// 部门职务编号
		/// </summary>
		public const string DEPTPOSITIONID="deptpositionid";
		/// <summary>
		/// 职务名称
		/// </summary>
		public const string POSITIONNAME="positionname";
		/// <summary>
		///当前人数
		/// </summary>
		public const string CURRENTCOUNT="currentcount";
		/// <summary>
		/// 增补人数
		/// </summary>
		public const string CHANGECOUNT="changecount";
		/// <summary>
		/// 储备人数	
		/// </summary>
		public const string SAVECOUNT="savecount";

		/// <summary>
		/// Order matches RecruitPlanDetailCnColumn.Columns entry for entry, so one index yields a
		/// column name and its Chinese heading. Readonly guards only the field, so a caller can
		/// still replace an element and every later reader sees it.
		/// </summary>
		public static readonly string[] Columns=new string[]{RECRUITPLANDETAILID,RECRUITPLANID,DEPTPOSITIONID,POSITIONNAME,CURRENTCOUNT,CHANGECOUNT,SAVECOUNT};
	}
	/// <summary>
	/// RecruitPlanDetailCnColumn
	/// </summary>
	public struct RecruitPlanDetailCnColumn
	{
		/// <summary>
		/// 招聘计划明细编号
		/// </summary>
		public const string RECRUITPLANDETAILID="招聘计划明细编号";
		/// <summary>
		/// 年度用人计划编号
		/// </summary>
		public const string RECRUITPLANID="年度用人计划编号";
		/// <summary>
		/// 部门职务编号
		/// </summary>
		public const string DEPTPOSITIONID="部门职务编号";
		/// <summary>
		/// 职务名称
		/// </summary>
		public const string POSITIONNAME="职务名称";
		/// <summary>
		///当前人数
		/// </summary>
		public const string CURRENTCOUNT="当前人数";
		/// <summary>
		/// 增补人数
		/// </summary>
		public const string CHANGECOUNT="增补人数";
		/// <summary>
		/// 储备人数	
		/// </summary>
		public const string SAVECOUNT="储备人数";

		/// <summary>
		/// Chinese headings for RecruitPlanDetailEnColumn.Columns, in the same order and of the
		/// same length; change both arrays together.
		/// </summary>
		public static readonly string[] Columns=new string[]{RECRUITPLANDETAILID,RECRUITPLANID,DEPTPOSITIONID,POSITIONNAME,CURRENTCOUNT,CHANGECOUNT,SAVECOUNT};
	}
}
