/*
 * Declares the RecruitPlan columns as string properties on BusinessInterface, and RECRUITYEAR and
 * DEPTID are strings too.
 */
using rennenex.business;

namespace hr.business.bi
{
	/// <summary>
	/// RecruitPlan 表的列属性和基本操作
	/// </summary>
	public interface DefaultRecruitPlanBI : BusinessInterface
	{
		string RECRUITPLANID {get; set;}
		string RECRUITYEAR {get; set;}
		string DEPTID {get; set;}
		string RECRUITDESC {get; set;}
		string STATUS {get; set;}
		string DESCRIPTION {get; set;}
	}
}
