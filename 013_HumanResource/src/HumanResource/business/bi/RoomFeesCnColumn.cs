/*
 * Chinese display labels for the sixteen room fee fields: water and electricity meter readings,
 * prices and fees, the two allowances, the property fee, the settled flag and remarks.
 */
using rennenex.business;
using rennenex.business.common;

namespace humanresource.business.bi
{
	public struct RoomFeesCnColumn
	{
		public const string	ROOMFEESID = "房间费用编号";
		public const string	ROOMFEESMONTH = "月份";
		public const string	ROOMID = "房间编号";
		public const string	WATERMETERSTART = "用水月初值";
		public const string	WATERMETEREND = "用水月末值";
		public const string	WATERPRICE = "水单价";
		public const string	WATERFEES = "水费";
		public const string	ELECMETERSTART = "用电月初值";
		public const string	ELECMETEREND = "用电月末值";
		public const string	ELECPRICE = "电价";
		public const string	ELECFEES = "电费";
		public const string	MANAGEFEES = "物业费";
		public const string	ISCOUNTED = "是否已结";
		public const string	DESCRIPTION = "备注";
		public const string WATERFEESALLOWANCE = "水费补贴费";
		public const string	ELECPRICESALLOWANCE = "电费补贴费";
		/// <summary>
		/// Columns repeats the constants' labels in declaration order, with the two allowance
		/// labels last, so index i here names the same field as index i in
		/// RoomFeesEnColumn.Columns.
		/// </summary>
		public static readonly string[] Columns = new string[]{
         "房间费用编号","月份","房间编号","用水月初值","用水月末值","水单价","水费","用电月初值","用电月末值","电价","电费","物业费","是否已结","备注","水费补贴费","电费补贴费"
        };	
	}
}
