
namespace humanresource.business.bi
{
	/// <summary>
	/// Transfer1 业务处理逻辑接口
	/// </summary>
	public interface Transfer1BI : DefaultTransfer1BI
	{
	}
}
