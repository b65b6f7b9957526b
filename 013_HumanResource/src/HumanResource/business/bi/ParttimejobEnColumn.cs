/*
 * Lists the column names of the t_parttimejob table, one constant per column, and gathers them in
 * Columns, whose order the business object's batch methods follow when building statements.
 */
namespace humanresource.business.bi {
	public struct ParttimejobEnColumn {
		public const string PARTTIMEJOBID = "parttimejobid";
		public const string EMPLOYEEID = "employeeid";
		public const string DEPTID = "deptid";
		public const string POSITIONNAME = "positionname";
		public const string STARTDATE = "startdate";
		public const string ENDDATE = "enddate";
		public const string ACCOUNTID = "accountid";
		public const string DESCRIPTION = "description";

		public static readonly string[] Columns = new string[]{PARTTIMEJOBID,EMPLOYEEID,DEPTID,POSITIONNAME,STARTDATE,ENDDATE,ACCOUNTID,DESCRIPTION};
	} /*Columns*/
}
