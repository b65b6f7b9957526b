/*
 * Chinese labels for the three fields that link a department position to a salesman, listed in
 * order in Columns.
 */
namespace humanresource.business.bi {
	public struct Position_salesmanCnColumn {
		public const string POSITION_SALESMANID = "职务业务员编号";
		public const string DEPTPOSITIONID = "职务编号";
		public const string EMPLOYEEID = "业务员编号";

		public static readonly string[] Columns = new string[]{POSITION_SALESMANID,DEPTPOSITIONID,EMPLOYEEID};
	} /*Columns*/
}
