/*
 * String properties for t_adjustprice: an id, ADJUSTCAUSE and ADJUSTPRICE, all typed as string.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_adjustprice表的字段
	/// </summary>
	public interface DefaultAdjustPriceBI : BusinessInterface
	{
		string ADJUSTPRICEID {get; set;}
		string ADJUSTCAUSE {get; set;}
		string ADJUSTPRICE {get; set;}
	}
}
