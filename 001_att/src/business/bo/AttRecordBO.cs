/*
 * Concrete AttRecordBI type; every member comes from DefaultAttRecordBO.
 */
using att.business.bi;

namespace att.business.bo
{
	/// <summary>
	/// 考勤流水记录
	/// </summary>
	public class AttRecordBO : DefaultAttRecordBO, AttRecordBI
	{
		public AttRecordBO()
		{
		}
	}
}
