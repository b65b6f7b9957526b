/*
 * Joins DefaultRoleBI, BusinessInterface and BaseBI; declares no members.
 */
using rennenex.business.common;

namespace rennenex.business.bi
{
	public interface RoleBI : DefaultRoleBI, BusinessInterface, BaseBI
	{
	}
}
