/*
 * Declares the RecruitApply columns as string get/set properties on BusinessInterface, one per
 * column. RECRUITCOUNT, the age bounds and the dates are also strings, so the types enforce no
 * numeric or date range.
 */
using rennenex.business;

namespace hr.business.bi
{
	/// <summary>
	/// RecruitApply 表的列属性和基本操作
	/// </summary>
	public interface DefaultRecruitApplyBI : BusinessInterface
	{
		string RECRUITAPPLYID {get; set;}
		string DEPTPOSITIONID {get; set;}
		string RECRUITCOUNT {get; set;}
		string RECRUITREASON {get; set;}
		string STARTDATE {get; set;}
		string SEX {get; set;}
		string MARRIAGE {get; set;}
		/// <summary>
		/// AGEFROM and AGETO are independent strings, and nothing in this contract requires AGEFROM
		/// to be no greater than AGETO.
		/// </summary>
		string AGEFROM {get; set;}
		string AGETO {get; set;}
		string DEGREE {get; set;}
		string MAJOR {get; set;}
		string LANGUAGE {get; set;}
		string LANGUAGELEVEL {get; set;}
		string COMPUTERLEVEL {get; set;}
		string EXPERIENCE {get; set;}
		string RELATEDEXPERIENCE {get; set;}
		string CHARACTER {get; set;}
		string TECHNICAL {get; set;}
		string OTHERS {get; set;}
		string STATUS {get; set;}
		string DESCRIPTION {get; set;}
		string VALIDDATE {get; set;}
	}
}
