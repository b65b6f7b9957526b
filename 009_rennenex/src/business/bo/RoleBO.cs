/*
 * Role business object that uses DefaultRoleBO's behaviour unchanged under the RoleBI interface.
 */
using rennenex.business.bi;

namespace rennenex.business.bo
{
	public class RoleBO : DefaultRoleBO, RoleBI
	{
	}
}
