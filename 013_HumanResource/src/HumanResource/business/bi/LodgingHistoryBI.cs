
namespace humanresource.business.bi
{
	/// <summary>
	/// LodgingHistory 业务处理逻辑接口
	/// </summary>
	public interface LodgingHistoryBI : DefaultLodginghistoryBI
	{
	}
}
