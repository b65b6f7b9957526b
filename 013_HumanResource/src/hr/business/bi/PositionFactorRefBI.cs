
namespace hr.business.bi
{
	/// <summary>
	/// PositionFactorRef 业务处理逻辑接口
	/// </summary>
	public interface PositionFactorRefBI : DefaultPositionFactorRefBI
	{
	}
}
