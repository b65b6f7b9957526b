
namespace humanresource.business.bi
{
	/// <summary>
	/// PositionLevel 业务处理逻辑接口
	/// </summary>
	public interface PositionLevelBI : DefaultPositionLevelBI
	{
	}
}
