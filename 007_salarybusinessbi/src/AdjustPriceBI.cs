using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_adjustprice表的业务接口
	/// </summary>
	public interface AdjustPriceBI : DefaultAdjustPriceBI
	{
	}
}
