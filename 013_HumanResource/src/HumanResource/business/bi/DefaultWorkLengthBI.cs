/*
 * Stores a WORKLENGTH string for an EMPLOYEEID with a WORKTYPE, keyed by WORKLENGTHID.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// WorkLength 表的列属性和基本操作
	/// </summary>
	public interface DefaultWorkLengthBI : BusinessInterface
	{
		string WORKLENGTHID {get; set;}
		string EMPLOYEEID {get; set;}
		string WORKTYPE {get; set;}
		string WORKLENGTH {get; set;}
		string DESCRIPTION {get; set;}
	}
}
