
namespace humanresource.business.bi
{
	/// <summary>
	/// DeptChange 业务处理逻辑接口
	/// </summary>
	public interface DeptChangeBI : DefaultDeptChangeBI
	{
	}
}
