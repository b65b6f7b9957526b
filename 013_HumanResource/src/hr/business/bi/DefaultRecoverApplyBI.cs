/*
 * Declares the RecoverApply columns as string get/set properties on BusinessInterface. DEPTID is
 * held together with DEPTNAME and POSITIONNAME as separate strings, and RECOVERDATE is a string as
 * well.
 */
using rennenex.business;

namespace hr.business.bi
{
	/// <summary>
	/// RecoverApply 表的列属性和基本操作
	/// </summary>
	public interface DefaultRecoverApplyBI : BusinessInterface
	{
		string RECOVERAPPLYID {get; set;}
		string EMPLOYEEID {get; set;}
		string RECOVERDATE {get; set;}
		string DEPTID {get; set;}
		string DEPTNAME {get; set;}
		string POSITIONNAME {get; set;}
		string EMPLOYEETYPE {get; set;}
		string POSITIONTYPE {get; set;}
		string EMPLOYEESTATUS {get; set;}
		string RECOVERCAUSE {get; set;}
		string STATUS {get; set;}
		string DESCRIPTION {get; set;}
	}
}
