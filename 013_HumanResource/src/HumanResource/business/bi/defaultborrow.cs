/*
 * Defines the t_borrow column names twice: as database names in BorrowEnColumn and as display
 * captions in BorrowCnColumn. Each struct has a Columns array listing the same nine columns in the
 * same order, so an index in one array names the same column in the other.
 */
namespace humanresource.business.bi
{
	#region Column name constant

	/// <summary>
	/// t_borrow column name constant
	/// </summary>
	public struct BorrowEnColumn
	{
		public const string BORROWID  =  "borrowid" ;
		public const string EMPLOYEEID  =  "employeeid" ;
		public const string EMPLOYEENO  =  "employeeno" ;
		public const string EMPLOYEENAME  =  "employeename" ;
		public const string WAREHOUSEMAN  =  "warehouseman" ;
		public const string ASSESSOR  =  "assessor" ;
		public const string BORROWDATE  =  "borrowdate" ;
		public const string DESCRIPTION  =  "description" ;
		public const string STATUS  =  "status" ;
		/// <summary>
		/// This order matches the SELECT lists in DefaultBorrowBO. UpdateRows and InsertRows walk
		/// this array to choose which DataView columns to write, so adding a name here changes
		/// their SQL.
		/// </summary>
		public readonly static string[] Columns = new string[] { BORROWID, EMPLOYEEID, EMPLOYEENO, EMPLOYEENAME, WAREHOUSEMAN, ASSESSOR, BORROWDATE, DESCRIPTION, STATUS } ;
	}	

	/// <summary>
	/// t_borrow column name constant
	/// </summary>
	public struct BorrowCnColumn
	{
		public const string BORROWID  =  "领用单号" ;
		public const string EMPLOYEEID  =  "员工编号" ;
		public const string EMPLOYEENO  =  "员工工号" ;
		public const string EMPLOYEENAME  =  "员工姓名" ;
		public const string WAREHOUSEMAN  =  "仓管员" ;
		public const string ASSESSOR  =  "审核人" ;
		public const string BORROWDATE  =  "领用日期" ;
		public const string DESCRIPTION  =  "备注" ;
		public const string STATUS  =  "状态" ;
		/// <summary>
		/// Same order as BorrowEnColumn.Columns; these strings equal the captions QueryByCondition
		/// assigns.
		/// </summary>
		public readonly static string[] Columns = new string[] { BORROWID, EMPLOYEEID, EMPLOYEENO, EMPLOYEENAME, WAREHOUSEMAN, ASSESSOR, BORROWDATE, DESCRIPTION, STATUS } ;
	}	
	#endregion
}
