/*
 * Lists scoring levels from t_leveldetail under a raw condition, sorted by levevalue.
 */
using System.Data;
using eval.business.bi;

namespace eval.business.bo
{
	/// <summary>
	/// 评分标准
	/// </summary>
	public class LeveldetailBO : DefaultLeveldetailBO, LeveldetailBI
	{
		public DataView ShortQueryByCondition(string strWhere)
		{
			return QueryView("SELECT leveldetailid,levelgroupid,leveldetailname,levevalue FROM t_leveldetail", strWhere, "levevalue");
		}
	}
}
