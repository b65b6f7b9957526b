/*
 * Names the 29 columns of the water and electricity fee table, mixing lowercase, uppercase and
 * mixed-case values. Columns repeats them in declaration order. The array differs from
 * WaterelecfeesCnColumn.Columns only at index 0, where that struct holds a Chinese caption for the
 * key.
 */
namespace humanresource.business.bi
{
	///<summary>
	/// 数据表Waterelecfees的枚举定义，包括字段作为的英文对照
	///</summary>
	public struct WaterelecfeesEnColumn
	{
		/// <summary>
		/// The key column's value is lowercase here, whereas the Cn struct gives the same constant
		/// a Chinese caption.
		/// </summary>
		public const string WATERELECFEES = "waterelecfees";// 主键
		public const string MONTHNAME = "monthname";// 月份
		public const string STARTDATE = "startdate";// 起始日期
		public const string ENDDATE = "enddate";// 截至日期
		public const string ROOMNO = "roomno";// 房间号
		public const string DORMITORYNAME = "dormitoryname";// 宿舍名
		public const string BEDNO = "bedno";// 床位
		public const string EMPLOYEENO = "employeeno";// 员工编号
		public const string EMPLOYEENAME = "employeename";// 员工姓名
		/// <summary>
		/// The metre, price, fee, management, counted and description values are all uppercase and
		/// must be matched exactly as written.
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
		/// The lowercase suffix on these uppercase stems is part of the value.
		/// </summary>
		public const string WATERFEESALLOWANCE = "WATERFEESallowance";// 水费津贴
		public const string ELECPRICESALLOWANCE = "ELECPRICESallowance";// 电费津贴
		public const string SUMMONEY = "summoney";// 合计
		/// <summary>
		/// roomid, dormitoryid and bedid are separate columns from roomno, dormitoryname and bedno
		/// above.
		/// </summary>
		public const string ROOMID = "roomid";// 房间编号
		public const string DORMITORYID = "dormitoryid";// 宿舍编号
		public const string BEDID = "bedid";// 床位编号
		public const string DEDUCTWATERFEE = "deductwaterfee";// 水费扣款
		public const string DEDUCTELECPRICE = "deductelecprice";// 电费扣款
		/// <summary>
		/// This is the final entry, and it matches the last Columns element.
		/// </summary>
		public const string COMPENSATE = "compensate";// 公司补贴
	
		/// <summary>
		/// 返回数据表的所有字段英文名
		/// </summary>
		public static readonly string[] Columns = 
		{
			"waterelecfees",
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
