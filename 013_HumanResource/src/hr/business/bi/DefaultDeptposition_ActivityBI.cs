/*
 * Declares the Deptposition_Activity columns as string properties on BusinessInterface, pairing a
 * DEPTPOSITIONID with an ACTIVITYID.
 */
using rennenex.business;

namespace hr.business.bi
{
	/// <summary>
	/// Deptposition_Activity 表的列属性和基本操作
	/// </summary>
	public interface DefaultDeptposition_ActivityBI : BusinessInterface
	{
		string DEPTPOSITION_ACITIVITYID {get; set;}
		string DEPTPOSITIONID {get; set;}
		string ACTIVITYID {get; set;}
	}
}
