/*
 * String properties for t_evaluationdetail, carrying EVALUATIONID, OBJECTID, ITEMNAME and
 * PELEVELVALUE alongside its own id, date and description.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_evaluationdetail表的字段
	/// </summary>
	public interface DefaultEvaluationDetailBI : BusinessInterface
	{
		string EVALUATIONDETAILID {get; set;}
		string EVALUATIONID {get; set;}
		string EVALUATIONDATE {get; set;}
		string OBJECTID {get; set;}
		string ITEMNAME {get; set;}
		string PELEVELVALUE {get; set;}
		string DESCRIPTION {get; set;}
	}
}
