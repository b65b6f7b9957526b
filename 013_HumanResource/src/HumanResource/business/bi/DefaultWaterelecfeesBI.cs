/*
 * Combines room fee figures with lodging details: the meter, price, fee and allowance properties
 * match those on RoomFees, and the dormitory, room, bed, employee, date, DEDUCTWATERFEE,
 * DEDUCTELECPRICE and COMPENSATE properties match Lodginghistory.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Waterelecfees 表的列属性和基本操作
	/// </summary>
	public interface DefaultWaterelecfeesBI : BusinessInterface
	{
		string WATERELECFEES {get; set;}
		string MONTHNAME {get; set;}
		string STARTDATE {get; set;}
		string ENDDATE {get; set;}
		string ROOMNO {get; set;}
		string DORMITORYNAME {get; set;}
		string BEDNO {get; set;}
		string EMPLOYEENO {get; set;}
		string EMPLOYEENAME {get; set;}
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
		/// <summary>
		/// SUMMONEY is stored as its own string; the interface does not derive it from the fee
		/// properties.
		/// </summary>
		string SUMMONEY {get; set;}
		string ROOMID {get; set;}
		string DORMITORYID {get; set;}
		string BEDID {get; set;}
		string DEDUCTWATERFEE {get; set;}
		string DEDUCTELECPRICE {get; set;}
		string COMPENSATE {get; set;}
	}
}
