/*
 * Lower-case English names for those same three fields, in the same order as
 * Position_salesmanCnColumn.Columns.
 */
namespace humanresource.business.bi {
	public struct Position_salesmanEnColumn {
		public const string POSITION_SALESMANID = "position_salesmanid";
		public const string DEPTPOSITIONID = "deptpositionid";
		public const string EMPLOYEEID = "employeeid";

		public static readonly string[] Columns = new string[]{POSITION_SALESMANID,DEPTPOSITIONID,EMPLOYEEID};
	} /*Columns*/
}
