/*
 * Chinese display labels for the eight part-time job fields, with Columns listing them in
 * declaration order.
 */
namespace humanresource.business.bi {
	public struct ParttimejobCnColumn {
		public const string PARTTIMEJOBID = "兼职编号";
		public const string EMPLOYEEID = "员工编号";
		public const string DEPTID = "部门编号";
		public const string POSITIONNAME = "兼职职务";
		public const string STARTDATE = "起任日期";
		public const string ENDDATE = "终止日期";
		public const string ACCOUNTID = "工资帐套";
		public const string DESCRIPTION = "备注";

		/// <summary>
		/// Callers that rely on positions need this order kept when a field is added.
		/// </summary>
		public static readonly string[] Columns = new string[]{PARTTIMEJOBID,EMPLOYEEID,DEPTID,POSITIONNAME,STARTDATE,ENDDATE,ACCOUNTID,DESCRIPTION};
	} /*Columns*/
}
