/*
 * Defines the lowercase database column names of a lodging-history record as string constants, one
 * per field, together with a Columns array that gathers all of them in a fixed order so callers
 * can walk every field name without listing the constants themselves.
 */
namespace humanresource.business.bi
{
	/// <summary>
	/// 员工住宿情况数据模块
	/// </summary>
	public struct LodginghistoryEnColumn
	{
		public const string LODGINGHISTORYID = "lodginghistoryid";//记录号
		public const string DORMITORYNAME = "dormitoryname";//宿舍名称
		public const string DORMITORYADDRESS = "dormitoryaddress";//宿舍地址
		public const string ROOMNO = "roomno";//房间号
		public const string BEDNO = "bedno";//床位号
		public const string STARTDATE = "startdate";//起始日期
		public const string ENDDATE = "enddate";//终止日期
		public const string EMPLOYEEID = "employeeid";//员工编号
		public const string EMPLOYEENO = "employeeno";//员工工号
		public const string EMPLOYEENAME = "employeename";//员工姓名
		public const string DESCRIPTION = "description";//描述
		public const string ROOMID = "roomid";//房间编号
		public const string BEDID = "bedid";//床位编号
	public const string DEDUCTWATERFEE = "deductwaterfee";//是否扣除水费
	public const string DEDUCTELECPRICE = "deductelecprice";//是否扣除电费
	public const string COMPENSATE = "compensate";//公共设施管理费

		
	/// <summary>
	/// Holds all sixteen constants in declaration order; a new constant must also be added here, or
	/// code that iterates Columns will never see it.
	/// </summary>
	public static readonly string[] Columns = new string[]{ LODGINGHISTORYID, 
															   DORMITORYNAME, 
															   DORMITORYADDRESS, 
															   ROOMNO, 
															   BEDNO, 
															   STARTDATE, 
															   ENDDATE, 
															   EMPLOYEEID,
															   EMPLOYEENO,
															   EMPLOYEENAME,
															   DESCRIPTION,ROOMID,BEDID, DEDUCTWATERFEE,DEDUCTELECPRICE,COMPENSATE};
		
	}
}
