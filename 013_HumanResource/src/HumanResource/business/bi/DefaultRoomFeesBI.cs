/*
 * Holds one month's readings and charges for a ROOMID: start and end meter values, price and fees
 * for both water and electricity, plus MANAGEFEES, ISCOUNTED and two allowances. Every figure is a
 * string, so callers convert before computing with them.
 */
using System;
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// RoomFees 表的列属性和基本操作
	/// </summary>
	public interface DefaultRoomFeesBI : BusinessInterface
	{
		string ROOMFEESID {get; set;}
		string ROOMFEESMONTH {get; set;}
		string ROOMID {get; set;}
		string WATERMETERSTART {get; set;}
		string WATERMETEREND {get; set;}
		string WATERPRICE {get; set;}
		string WATERFEES {get; set;}
		string ELECMETERSTART {get; set;}
		string ELECMETEREND {get; set;}
		string ELECPRICE {get; set;}
		string ELECFEES {get; set;}
		string MANAGEFEES {get; set;}
		string ISCOUNTED {get; set;}
		string DESCRIPTION {get; set;}
		string WATERFEESALLOWANCE {get; set;}
		string ELECPRICESALLOWANCE {get; set;}
	}
}
