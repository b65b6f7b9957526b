/*
 * Joins DefaultSystemBI, BusinessInterface and BaseBI; declares no members.
 */
using rennenex.business.common;

namespace rennenex.business.bi
{
	public interface SystemBI : DefaultSystemBI, BusinessInterface, BaseBI
	{
	}
}
