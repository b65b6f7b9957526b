/*
 * Declares the EndTryoutApply columns as string get/set properties on BusinessInterface, one per
 * column. Dates, salary figures and factors are all typed as strings, so any parsing or range
 * check happens outside this contract.
 */
using rennenex.business;

namespace hr.business.bi
{
	/// <summary>
	/// EndTryoutApply 表的列属性和基本操作
	/// </summary>
	public interface DefaultEndTryoutApplyBI : BusinessInterface
	{
		string ENDTRYOUTAPPLYID {get; set;}
		string EMPLOYEEID {get; set;}
		string STARTDATE {get; set;}
		string ENDDATE {get; set;}
		string TRAININGLIST {get; set;}
		string EVALUATION {get; set;}
		string ENDTRYOUTTYPE {get; set;}
		string NEWENDDATE {get; set;}
		string DISAGREEREASON {get; set;}
		string TRAININGMARK {get; set;}
		string BASESALARY {get; set;}
		string BASESALARYFACTOR {get; set;}
		string POSITIONSALARY {get; set;}
		string POSITIONFACTOR {get; set;}
		string STATUS {get; set;}
		string DESCRIPTION {get; set;}
	}
}
