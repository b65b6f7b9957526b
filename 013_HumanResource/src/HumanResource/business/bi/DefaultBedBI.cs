/*
 * Declares the Bed columns as string get/set properties over BusinessInterface, so STARTDATE and
 * BEDSTATUS also travel as text.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Bed 表的列属性和基本操作
	/// </summary>
	public interface DefaultBedBI : BusinessInterface
	{
		string BEDID {get; set;}
		string ROOMID {get; set;}
		string BEDNO {get; set;}
		string BEDSTATUS {get; set;}
		string EMPLOYEEID {get; set;}
		string STARTDATE {get; set;}
		string DESCRIPTION {get; set;}
	}
}
