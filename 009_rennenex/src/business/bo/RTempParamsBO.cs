/*
 * Adds no members of its own; everything comes from DefaultRTempParamsBO.
 */
using rennenex.business.bi;

namespace rennenex.business.bo
{
	public class RTempParamsBO : DefaultRTempParamsBO, RTempParamsBI
	{
	}
}
