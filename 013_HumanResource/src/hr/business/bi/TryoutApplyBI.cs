namespace hr.business.bi
{
	/// <summary>
	/// TryoutApply 业务处理逻辑接口
	/// </summary>
	public interface TryoutApplyBI : DefaultTryoutApplyBI
	{
	}
}
