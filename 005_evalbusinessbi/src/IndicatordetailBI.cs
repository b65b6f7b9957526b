namespace eval.business.bi
{
	/// <summary>
	/// 指标明细的业务接口
	/// </summary>
	public interface IndicatordetailBI : DefaultIndicatordetailBI
	{
	}
}
