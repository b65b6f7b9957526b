using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 考勤时段
	/// </summary>
	public interface AttClassBI : DefaultAttClassBI, BusinessInterface, BaseBI
	{
	}
}
