/*
 * Concrete AttParamBI type; every member comes from DefaultAttParamBO.
 */
using att.business.bi;

namespace att.business.bo
{
	/// <summary>
	/// 考勤参数
	/// </summary>
	public class AttParamBO : DefaultAttParamBO, AttParamBI
	{
		public AttParamBO()
		{
		}
	}
}
