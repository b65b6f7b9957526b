/*
 * Declares the RecruitAuditDetail columns as string properties, and its RECRUITAUDITID has the
 * same name as DefaultRecruitAuditBI's key property.
 */
using rennenex.business;

namespace hr.business.bi
{
	/// <summary>
	/// RecruitAuditDetail 表的列属性和基本操作
	/// </summary>
	public interface DefaultRecruitAuditDetailBI : BusinessInterface
	{
		string RECRUITAUDITDETAILID {get; set;}
		string ITEMNAME {get; set;}
		string PERFORMANCE {get; set;}
		string DESCRIPTION {get; set;}
		string RECRUITAUDITID {get; set;}
	}
}
