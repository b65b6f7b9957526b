
namespace hr.business.bi
{
	/// <summary>
	/// RecoverApply 业务处理逻辑接口
	/// </summary>
	public interface RecoverApplyBI : DefaultRecoverApplyBI
	{
		bool Accept();
	}
}
