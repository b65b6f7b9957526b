/*
 * Concrete AttLeaveTypeBI type; every member comes from DefaultAttLeaveTypeBO.
 */
using att.business.bi;

namespace att.business.bo
{
	/// <summary>
	/// 请假类型
	/// </summary>
	public class AttLeaveTypeBO : DefaultAttLeaveTypeBO, AttLeaveTypeBI
	{
		public AttLeaveTypeBO()
		{
		}
	}
}
