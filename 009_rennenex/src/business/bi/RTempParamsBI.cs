/*
 * Joins DefaultRTempParamsBI, BusinessInterface and BaseBI; declares no members.
 */
using rennenex.business.common;

namespace rennenex.business.bi
{
	public interface RTempParamsBI : DefaultRTempParamsBI, BusinessInterface, BaseBI
	{
	}
}
