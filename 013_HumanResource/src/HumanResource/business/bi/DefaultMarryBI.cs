/*
 * Exposes one marriage-related row as string properties keyed by MARRYID and tied to an employee
 * through EMPLOYEEID; flags such as ISMARRY are strings too.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Marry 表的列属性和基本操作
	/// </summary>
	public interface DefaultMarryBI : BusinessInterface
	{
		string MARRYID {get; set;}
		string EMPLOYEEID {get; set;}
		string ISMARRY {get; set;}
		string MARRYNUMBER {get; set;}
		string GOODLENGTH {get; set;}
		string CHECKUPDATE {get; set;}
		string BEARDETAILS {get; set;}
		string BIRTHSTEP {get; set;}
		string DESCRIPTION {get; set;}
	}
}
