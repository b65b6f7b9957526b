/*
 * Exposes the ten t_evaluationitem columns as read-write strings, including both the
 * DISPLAYFORMULAR and DBFORMULAR text.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_evaluationitem表的字段
	/// </summary>
	public interface DefaultEvaluationItemBI : BusinessInterface
	{
		string EVALUATIONITEMID {get; set;}
		string EVALUATIONACCOUNTID {get; set;}
		string ITEMNAME {get; set;}
		string PARENTITEMNAME {get; set;}
		string ITEMTYPE {get; set;}
		string DISPLAYFORMULAR {get; set;}
		string DBFORMULAR {get; set;}
		/// <summary>
		/// WEIGHT and ORDERID are strings too, so any ordering or weighting needs parsing first.
		/// </summary>
		string WEIGHT {get; set;}
		string DESCRIPTION {get; set;}
		string ORDERID {get; set;}
	}
}
