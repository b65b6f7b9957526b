using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 考勤流水记录
	/// </summary>
	public interface AttRecordBI : DefaultAttRecordBI, BusinessInterface, BaseBI
	{
	}
}
