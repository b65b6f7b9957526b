/*
 * Reads evaluation templates from t_evaluationaccount: the largest template id, a short listing
 * sorted by id, and a template's object type looked up either by raw condition or by bound id.
 */
using System.Data;
using eval.business.bi;

namespace eval.business.bo
{
	/// <summary>
	/// 考核模板
	/// </summary>
	public class EvaluationaccountBO : DefaultEvaluationaccountBO, EvaluationaccountBI
	{
		/// <summary>
		/// 所有模板中最大的模板编号
		/// </summary>
		public string QueryAccountMax()
		{
			// Over an empty table MAX yields NULL rather than no row.
			return QueryValue("SELECT MAX(evaluationaccountid) FROM t_evaluationaccount");
		}

		public DataView ShortQueryByCondition(string strWhere)
		{
			return QueryView("SELECT evaluationaccountid,accountname,objecttype,status FROM t_evaluationaccount", strWhere, "evaluationaccountid");
		}

		public string QueryAccountobjecttype(string strWhere)
		{
			string strSql = "SELECT objecttype FROM t_evaluationaccount";
			// A null or empty condition leaves the query over every template.
			if (strWhere != null && strWhere.Length > 0)
				strSql += " WHERE " + strWhere;
			return QueryValue(strSql);
		}

		public string GetObjectType(string accountid)
		{
			return QueryValue("SELECT objecttype FROM t_evaluationaccount WHERE evaluationaccountid=@accountid", Param("accountid", accountid));
		}
	}
}
