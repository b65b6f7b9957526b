using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 挂失记录
	/// </summary>
	public interface LostCardBI : DefaultLostCardBI, BusinessInterface, BaseBI
	{
	}
}
