/*
 * Declares the Lodging columns as string get/set properties over BusinessInterface, joining
 * dormitory, room, bed and employee fields in one set. It repeats every DefaultBedBI name and the
 * dormitory names, adding EMPLOYEENO, EMPLOYEENAME, DEPTID and DEPTNAME.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Lodging 表的列属性和基本操作
	/// </summary>
	public interface DefaultLodgingBI : BusinessInterface
	{
		string BEDID {get; set;}
		string DORMITORYNAME {get; set;}
		string DORMITORYADDRESS {get; set;}
		string TELEPHONE {get; set;}
		string ROOMNO {get; set;}
		string BEDNO {get; set;}
		string BEDSTATUS {get; set;}
		string STARTDATE {get; set;}
		string EMPLOYEENO {get; set;}
		string EMPLOYEENAME {get; set;}
		string EMPLOYEEID {get; set;}
		string DEPTID {get; set;}
		string HONOR {get; set;}
		string EQUIPMENT {get; set;}
		string DESCRIPTION {get; set;}
		string ROOMID {get; set;}
		string DEPTNAME {get; set;}
	}
}
