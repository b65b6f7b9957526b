using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 原始考勤记录
	/// </summary>
	public interface AttRawRecordBI : DefaultAttRawRecordBI, BusinessInterface, BaseBI
	{
	}
}
