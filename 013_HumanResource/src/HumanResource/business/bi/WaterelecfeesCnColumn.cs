/*
 * Lists 29 water and electricity fee columns. Only WATERELECFEES carries a Chinese caption; every
 * other constant has the same value as the matching constant in WaterelecfeesEnColumn, in
 * lowercase, uppercase or mixed case. Columns repeats all 29 values in declaration order. As a
 * result, only the first position of this array differs from WaterelecfeesEnColumn.Columns.
 */
namespace humanresource.business.bi
{
	///<summary>
	/// 数据表WaterelecfeesCn的Cn定义，包括字段作为的Cn对照
	///</summary>
	public struct WaterelecfeesCnColumn
	{
		/// <summary>
		/// This is the one caption in the struct. The En struct gives the same constant the
		/// lowercase value waterelecfees.
		/// </summary>
		public const string WATERELECFEES = "水电费编号";// 主键
		/// <summary>
		/// From here on, the values are column identifiers rather than captions, identical to the
		/// En struct.
		/// </summary>
		public const string MONTHNAME = "monthname";// 月份
		public const string STARTDATE = "startdate";// 起始日期
		public const string ENDDATE = "enddate";// 截至日期
		public const string ROOMNO = "roomno";// 房间号
		public const string DORMITORYNAME = "dormitoryname";// 宿舍名
		public const string BEDNO = "bedno";// 床位
		public const string EMPLOYEENO = "employeeno";// 员工编号
		public const string EMPLOYEENAME = "employeename";// 员工姓名
		/// <summary>
		/// From this constant through DESCRIPTION the values are uppercase, unlike the lowercase
		/// group above.
		/// </summary>
		public const string WATERMETERSTART = "WATERMETERSTART";// 水表起始
		public const string WATERMETEREND = "WATERMETEREND";// 水表截至
		public const string WATERPRICE = "WATERPRICE";// 水单价
		public const string WATERFEES = "WATERFEES";// 水费
		public const string ELECMETERSTART = "ELECMETERSTART";// 电表起始
		public const string ELECMETEREND = "ELECMETEREND";// 电表截至
		public const string ELECPRICE = "ELECPRICE";// 电单价
		public const string ELECFEES = "ELECFEES";// 电费
		public const string MANAGEFEES = "MANAGEFEES";// 管理费
		public const string ISCOUNTED = "ISCOUNTED";// 是否统计
		public const string DESCRIPTION = "DESCRIPTION";// 描述
		/// <summary>
		/// These two values mix an uppercase stem with a lowercase suffix, and must be written
		/// exactly the same way in Columns.
		/// </summary>
		public const string WATERFEESALLOWANCE = "WATERFEESallowance";// 水费津贴
		public const string ELECPRICESALLOWANCE = "ELECPRICESallowance";// 电费津贴
		public const string SUMMONEY = "summoney";// 合计
		/// <summary>
		/// These id constants are separate entries from ROOMNO, DORMITORYNAME and BEDNO above, and
		/// each has its own position in Columns.
		/// </summary>
		public const string ROOMID = "roomid";// 房间编号
		public const string DORMITORYID = "dormitoryid";// 宿舍编号
		public const string BEDID = "bedid";// 床位编号
		public const string DEDUCTWATERFEE = "deductwaterfee";// 水费扣款
		public const string DEDUCTELECPRICE = "deductelecprice";// 电费扣款
		/// <summary>
		/// This is the last constant and the last Columns element, giving 29 in total.
		/// </summary>
		public const string COMPENSATE = "compensate";// 公司补贴
	
		/// <summary>
		/// 返回数据表的所有字段中文名
		/// </summary>
		public static readonly string[] Columns = 
		{
			"水电费编号",
			"monthname",
			"startdate",
			"enddate",
			"roomno",
			"dormitoryname",
			"bedno",
			"employeeno",
			"employeename",
			"WATERMETERSTART",
			"WATERMETEREND",
			"WATERPRICE",
			"WATERFEES",
			"ELECMETERSTART",
			"ELECMETEREND",
			"ELECPRICE",
			"ELECFEES",
			"MANAGEFEES",
			"ISCOUNTED",
			"DESCRIPTION",
			"WATERFEESallowance",
			"ELECPRICESallowance",
			"summoney",
			"roomid",
			"dormitoryid",
			"bedid",
			"deductwaterfee",
			"deductelecprice",
			"compensate"
		};
	}

}
