using rennenex.business.bi;

namespace rennenex.business.bo
{
	/// <summary>
	/// 组织层次（第 N 行对应 u_parentdepts 的 parentNname）。
	/// </summary>
	public class OrgLevelBO : DefaultOrgLevelBO, OrgLevelBI
	{
		/// <summary>
		/// 按层次编号的顺序列出。
		/// </summary>
		public override System.Data.DataView QueryByCondition(string strWhere)
		{
			System.Data.DataView dv = base.QueryByCondition(strWhere);
			if (dv != null)
			{
				dv.Sort = "orglevelid";
			}
			return dv;
		}
	}
}
