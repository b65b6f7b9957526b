/*
 * Binds DefaultIssueMachineBO to the IssueMachineBI interface and adds no members.
 */
using att.business.bi;

namespace att.business.bo
{
	/// <summary>
	/// 发卡器
	/// </summary>
	public class IssueMachineBO : DefaultIssueMachineBO, IssueMachineBI
	{
		public IssueMachineBO()
		{
		}
	}
}
