/*
 * Chinese labels for the three fields linking a department position to an activity, listed in
 * order in Columns.
 */
namespace hr.business.bi {
	public struct Deptposition_ActivityCnColumn {
		public const string DEPTPOSITION_ACITIVITYID = "职务动作编号";
		public const string DEPTPOSITIONID = "部门职务编号";
		public const string ACTIVITYID = "动作编号";

		public static readonly string[] Columns = new string[]{DEPTPOSITION_ACITIVITYID,DEPTPOSITIONID,ACTIVITYID};
	} /*Columns*/
}
