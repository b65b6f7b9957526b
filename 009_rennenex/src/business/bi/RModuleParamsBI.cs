/*
 * Joins DefaultRModuleParamsBI, BusinessInterface and BaseBI; declares no members.
 */
using rennenex.business.common;

namespace rennenex.business.bi
{
	public interface RModuleParamsBI : DefaultRModuleParamsBI, BusinessInterface, BaseBI
	{
	}
}
