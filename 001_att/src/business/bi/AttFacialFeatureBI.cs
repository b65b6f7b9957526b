using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 人脸信息
	/// </summary>
	public interface AttFacialFeatureBI : DefaultAttFacialFeatureBI, BusinessInterface, BaseBI
	{
	}
}
