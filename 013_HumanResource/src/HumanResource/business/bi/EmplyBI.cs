
namespace humanresource.business.bi
{
	/// <summary>
	/// Emply 业务处理逻辑接口
	/// </summary>
	public interface EmplyBI : DefaultEmplyBI
	{
	}
}
