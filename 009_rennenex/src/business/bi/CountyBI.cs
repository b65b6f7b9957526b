/*
 * Joins DefaultCountyBI, BusinessInterface and BaseBI; declares no members.
 */
using rennenex.business.common;

namespace rennenex.business.bi
{
	public interface CountyBI : DefaultCountyBI, BusinessInterface, BaseBI
	{
	}
}
