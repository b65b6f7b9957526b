/*
 * Reads one value from t_indicatorpropertyvalue under a raw SQL condition, either from the text
 * column or from the numeric column.
 */
using eval.business.bi;

namespace eval.business.bo
{
	/// <summary>
	/// 考核明细值
	/// </summary>
	public class EvaluationdetailvalueBO : DefaultEvaluationdetailvalueBO, EvaluationdetailvalueBI
	{
		/// <summary>
		/// 符合条件的指标属性值的文本值
		/// </summary>
		public string QueryTextIndicatorpropertyvalue(string strWhere)
		{
			string strSql = "SELECT textvalue FROM t_indicatorpropertyvalue";
			// The condition is appended after WHERE as given; null or empty searches the whole
			// table.
			if (strWhere != null && strWhere.Length > 0)
				strSql += " WHERE " + strWhere;
			return QueryValue(strSql);
		}

		/// <summary>
		/// 符合条件的指标属性值的数值
		/// </summary>
		public string QueryvalueIndicatorpropertyvalue(string strWhere)
		{
			// Same shape as the text query, but reads propertyvalue.
			string strSql = "SELECT propertyvalue FROM t_indicatorpropertyvalue";
			if (strWhere != null && strWhere.Length > 0)
				strSql += " WHERE " + strWhere;
			return QueryValue(strSql);
		}
	}
}
