/*
 * Lower-case English names of those three fields, kept in the same order as
 * Deptposition_ActivityCnColumn.Columns.
 */
namespace hr.business.bi {
	public struct Deptposition_ActivityEnColumn {
		public const string DEPTPOSITION_ACITIVITYID = "deptposition_acitivityid";
		public const string DEPTPOSITIONID = "deptpositionid";
		public const string ACTIVITYID = "activityid";

		public static readonly string[] Columns = new string[]{DEPTPOSITION_ACITIVITYID,DEPTPOSITIONID,ACTIVITYID};
	} /*Columns*/
}
