/*
 * Concrete AttUserInfoBI type; every member comes from DefaultAttUserInfoBO.
 */
using att.business.bi;

namespace att.business.bo
{
	/// <summary>
	/// 考勤人员
	/// </summary>
	public class AttUserInfoBO : DefaultAttUserInfoBO, AttUserInfoBI
	{
		public AttUserInfoBO()
		{
		}
	}
}
