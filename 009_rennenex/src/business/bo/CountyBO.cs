/*
 * Binds DefaultCountyBO's implementation to CountyBI; declares no members.
 */
using rennenex.business.bi;

namespace rennenex.business.bo
{
	public class CountyBO : DefaultCountyBO, CountyBI
	{
	}
}
