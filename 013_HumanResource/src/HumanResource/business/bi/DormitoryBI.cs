
namespace humanresource.business.bi
{
	/// <summary>
	/// Dormitory 业务处理逻辑接口
	/// </summary>
	public interface DormitoryBI : DefaultDormitoryBI
	{
	}
}
