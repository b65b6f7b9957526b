/*
 * Declares the RecruitAudit columns as string get/set properties on BusinessInterface, with
 * RECRUITID held as an ID string. Salary figures, tryout length and start date are strings too, so
 * any parsing is left to code outside this contract.
 */
using rennenex.business;

namespace hr.business.bi
{
	/// <summary>
	/// RecruitAudit 表的列属性和基本操作
	/// </summary>
	public interface DefaultRecruitAuditBI : BusinessInterface
	{
		string RECRUITAUDITID {get; set;}
		string RECRUITID {get; set;}
		string DEPTID {get; set;}
		string POSITIONNAME {get; set;}
		string INTERVIEW {get; set;}
		string TESTING {get; set;}
		string EVALUATION {get; set;}
		string TRYOUTLENGTH {get; set;}
		string TRYOUTSALARY {get; set;}
		string SALARY {get; set;}
		string STARTDATE {get; set;}
		string DORMITORY {get; set;}
		string OTHERS {get; set;}
		string STATUS {get; set;}
		string DESCRIPTION {get; set;}
		string INTERVIEWMAN {get; set;}
		string TESTMAN {get; set;}
		string MAINMAN {get; set;}
	}
}
