using eval.business.bi;

namespace eval.business.bo
{
	/// <summary>
	/// IndicatordetailBO 的实现
	/// </summary>
	public class IndicatordetailBO : DefaultIndicatordetailBO, IndicatordetailBI
	{
	}
}
