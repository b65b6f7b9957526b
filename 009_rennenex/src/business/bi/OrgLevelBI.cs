/*
 * Joins DefaultOrgLevelBI, BusinessInterface and BaseBI; declares no members.
 */
using rennenex.business.common;

namespace rennenex.business.bi
{
	public interface OrgLevelBI : DefaultOrgLevelBI, BusinessInterface, BaseBI
	{
	}
}
