using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 指纹
	/// </summary>
	public interface AttFingerPrintBI : DefaultAttFingerPrintBI, BusinessInterface, BaseBI
	{
	}
}
