/*
 * Adds no members of its own; everything comes from DefaultRModuleParamsBO.
 */
using rennenex.business.bi;

namespace rennenex.business.bo
{
	public class RModuleParamsBO : DefaultRModuleParamsBO, RModuleParamsBI
	{
	}
}
