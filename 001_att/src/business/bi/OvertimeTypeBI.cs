using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 加班类型
	/// </summary>
	public interface OvertimeTypeBI : DefaultOvertimeTypeBI, BusinessInterface, BaseBI
	{
	}
}
