/*
 * Exposes the t_evaluation columns as read-write strings; STARTDATE and ENDDATE are text here, so
 * the caller must parse any date.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_evaluation表的字段
	/// </summary>
	public interface DefaultEvaluationBI : BusinessInterface
	{
		string EVALUATIONID {get; set;}
		string EVALUATIONACCOUNTID {get; set;}
		string CYCLE {get; set;}
		string STARTDATE {get; set;}
		string ENDDATE {get; set;}
		string DESCRIPTION {get; set;}
	}
}
