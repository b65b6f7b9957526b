/*
 * Lists query nodes whose isvisible column is NULL or any value other than 否.
 */
using rennenex.business.bi;

namespace rennenex.business.bo
{
	/// <summary>
	/// 查询节点（查询树上可选的查询字段）。
	/// </summary>
	public class QueryNodeBO : DefaultQueryNodeBO, QueryNodeBI
	{
		/// <summary>
		/// 所有可见的查询节点。
		/// </summary>
		public System.Data.DataView QueryNodeDataView
		{
			get
			{
				return QueryByCondition("isvisible IS NULL OR isvisible<>'否'");
			}
		}
	}
}
