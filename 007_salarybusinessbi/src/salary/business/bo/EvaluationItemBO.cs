/*
 * Lists the items of an evaluation account from t_evaluationitem, filtered by the caller's
 * condition.
 */
using System;
using System.Data;
using rennenex.db;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_evaluationitem表的业务对象
	/// </summary>
	public class EvaluationItemBO : DefaultEvaluationItemBO, EvaluationItemBI
	{
		/// <summary>
		/// 考核帐套的项目（条件如 evaluationaccountid='1'），按顺序号排列
		/// </summary>
		public DataView QueryItemByAccountID(string strWhere)
		{
			// orderid is cast to a signed number, so '10' sorts after '9', and ties fall back to
			// evaluationitemid.
			return QueryView("SELECT evaluationitemid,evaluationaccountid,itemname,parentitemname,itemtype,displayformular,dbformular,weight,description,orderid FROM t_evaluationitem", strWhere, "CAST(orderid AS SIGNED),evaluationitemid");
		}
	}
}
