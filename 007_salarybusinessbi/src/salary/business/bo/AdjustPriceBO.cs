using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_adjustprice表的业务对象
	/// </summary>
	public class AdjustPriceBO : DefaultAdjustPriceBO, AdjustPriceBI
	{
	}
}
