/*
 * Describes a room under DORMITORYID and DEPTID; BEDNUMBER and the two allowance values are
 * strings, and the allowance names match those on the RoomFees and Waterelecfees interfaces.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Room 表的列属性和基本操作
	/// </summary>
	public interface DefaultRoomBI : BusinessInterface
	{
		string ROOMID {get; set;}
		string DORMITORYID {get; set;}
		string ROOMNO {get; set;}
		string STATUS {get; set;}
		string BEDNUMBER {get; set;}
		string HONOR {get; set;}
		string EQUIPMENT {get; set;}
		string DESCRIPTION {get; set;}
		string DEPTID {get; set;}
		string WATERFEESALLOWANCE {get; set;}
		string ELECPRICESALLOWANCE {get; set;}
	}
}
