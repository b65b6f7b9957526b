
namespace humanresource.business.bi
{
	/// <summary>
	/// Website 业务处理逻辑接口
	/// </summary>
	public interface WebsiteBI : DefaultWebsiteBI
	{
	}
}
