/*
 * Holds one part-time post per row, linking EMPLOYEEID to DEPTID and ACCOUNTID; STARTDATE and
 * ENDDATE are strings, so comparing them as dates needs a conversion.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Parttimejob 表的列属性和基本操作
	/// </summary>
	public interface DefaultParttimejobBI : BusinessInterface
	{
		string PARTTIMEJOBID {get; set;}
		string EMPLOYEEID {get; set;}
		string DEPTID {get; set;}
		string POSITIONNAME {get; set;}
		string STARTDATE {get; set;}
		string ENDDATE {get; set;}
		string ACCOUNTID {get; set;}
		string DESCRIPTION {get; set;}
	}
}
