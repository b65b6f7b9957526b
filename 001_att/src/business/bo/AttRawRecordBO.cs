/*
 * Concrete AttRawRecordBI type; every member comes from DefaultAttRawRecordBO.
 */
using att.business.bi;

namespace att.business.bo
{
	/// <summary>
	/// 原始考勤记录
	/// </summary>
	public class AttRawRecordBO : DefaultAttRawRecordBO, AttRawRecordBI
	{
		public AttRawRecordBO()
		{
		}
	}
}
