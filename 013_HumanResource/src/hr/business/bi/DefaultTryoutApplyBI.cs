/*
 * Declares one tryout-apply record as string get/set properties over BusinessInterface. Every
 * column is typed as string, including the dates, the salary amounts and the ISNEEDBED flag.
 */
using rennenex.business;

namespace hr.business.bi
{
	/// <summary>
	/// TryoutApply 表的列属性和基本操作
	/// </summary>
	public interface DefaultTryoutApplyBI : BusinessInterface
	{
		string TRYOUTAPPLYID {get; set;}
		string EMPRECRUITID {get; set;}
		string DEPTPOSITIONID {get; set;}
		string BASESALARY {get; set;}
		string BASESALARYFACTOR {get; set;}
		string POSITIONPAY {get; set;}
		string POSITIONPAYFACTOR {get; set;}
		string STARTDATE {get; set;}
		string ENDDATE {get; set;}
		string STATUS {get; set;}
		string DESCRIPTION {get; set;}
		string ISNEEDBED {get; set;}
	}
}
