
namespace humanresource.business.bi
{
	/// <summary>
	/// EquCard 业务处理逻辑接口
	/// </summary>
	public interface EquCardBI : DefaultEquCardBI
	{
	}
}
