/*
 * Names the columns of a yearly staffing plan. RecruitPlanEnColumn holds the column keys and
 * RecruitPlanCnColumn holds the Chinese display labels, under matching constant names. Each
 * Columns array lists the six constants in the same order, so one index pairs a key with its
 * label.
 */
namespace hr.business.bi
{
	/// <summary>
	/// RecruitPlanEnColumn 年度用人计划 的摘要说明
	/// </summary>
	public struct RecruitPlanEnColumn
	{
		 public const string RECRUITPLANID = "recruitplanid";
		 public const string RECRUITYEAR = "recruityear";
		 public const string DEPTID = "deptid";
		 public const string RECRUITDESC = "recruitdesc";
		 public const string STATUS = "status";
		 public const string DESCRIPTION = "description";
		 /// <summary>
		 /// Keep this order matched with RecruitPlanCnColumn.Columns.
		 /// </summary>
		 public static readonly string[] Columns = new string[] {
			 RECRUITPLANID,
			 RECRUITYEAR,
			 DEPTID,
			 RECRUITDESC,
			 STATUS,
			 DESCRIPTION};
	}


	public struct RecruitPlanCnColumn
	{
		public const string RECRUITPLANID = "年度用人计划编号";
		public const string RECRUITYEAR = "年度";
		public const string DEPTID = "部门编号";
		public const string RECRUITDESC = "用人说明";
		public const string STATUS = "当前状态";
		public const string DESCRIPTION = "备注";
		public static readonly string[] Columns = new string[] {
			 RECRUITPLANID,
			 RECRUITYEAR,
			 DEPTID,
			 RECRUITDESC,
			 STATUS,
			 DESCRIPTION};
	}
}
