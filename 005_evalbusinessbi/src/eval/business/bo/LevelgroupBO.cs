/*
 * Looks up one levelgroupname from t_levelgroup through the inherited QueryValue helper.
 */
using eval.business.bi;

namespace eval.business.bo
{
	/// <summary>
	/// 评分标准组
	/// </summary>
	public class LevelgroupBO : DefaultLevelgroupBO, LevelgroupBI
	{
		public string QueryGroupname(string strWhere)
		{
			string strSql = "SELECT levelgroupname FROM t_levelgroup";
			// A null or empty strWhere adds no WHERE clause.
			if (strWhere != null && strWhere.Length > 0)
				strSql += " WHERE " + strWhere;
			return QueryValue(strSql);
		}
	}
}
