/*
 * Adds one DataView query, QueryItemByAccountID, which takes a strWhere string.
 */
using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_evaluationitem表的业务接口
	/// </summary>
	public interface EvaluationItemBI : DefaultEvaluationItemBI
	{
		DataView QueryItemByAccountID(string strWhere);
	}
}
