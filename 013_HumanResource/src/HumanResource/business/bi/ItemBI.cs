
namespace humanresource.business.bi
{
	/// <summary>
	/// Item 业务处理逻辑接口
	/// </summary>
	public interface ItemBI : DefaultItemBI
	{
	}
}
