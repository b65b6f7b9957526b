/*
 * Exposes the five t_evaluationaccount columns, including CYCLETYPE and OBJECTTYPE, as read-write
 * strings.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_evaluationaccount表的字段
	/// </summary>
	public interface DefaultEvaluationAccountBI : BusinessInterface
	{
		string EVALUATIONACCOUNTID {get; set;}
		string ACCOUNTNAME {get; set;}
		string CYCLETYPE {get; set;}
		string OBJECTTYPE {get; set;}
		string DESCRIPTION {get; set;}
	}
}
