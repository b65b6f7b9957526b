
namespace humanresource.business.bi
{
	/// <summary>
	/// Recommend 业务处理逻辑接口
	/// </summary>
	public interface RecommendBI : DefaultRecommendBI
	{
	}
}
