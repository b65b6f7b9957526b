/*
 * Describes one lodging record as string properties that hold both ids (EMPLOYEEID, ROOMID, BEDID)
 * and separate display values such as names and numbers, and the interface keeps nothing in sync
 * between the two.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Lodginghistory 表的列属性和基本操作
	/// </summary>
	public interface DefaultLodginghistoryBI : BusinessInterface
	{
		string LODGINGHISTORYID {get; set;}
		string DORMITORYNAME {get; set;}
		string DORMITORYADDRESS {get; set;}
		string ROOMNO {get; set;}
		string BEDNO {get; set;}
		string STARTDATE {get; set;}
		string ENDDATE {get; set;}
		string EMPLOYEEID {get; set;}
		string EMPLOYEENO {get; set;}
		string EMPLOYEENAME {get; set;}
		string DESCRIPTION {get; set;}
		string ROOMID {get; set;}
		string BEDID {get; set;}
		string DEDUCTWATERFEE {get; set;}
		string DEDUCTELECPRICE {get; set;}
		string COMPENSATE {get; set;}
	}
}
