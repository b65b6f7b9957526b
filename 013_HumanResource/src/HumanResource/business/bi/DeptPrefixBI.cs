
namespace humanresource.business.bi
{
	/// <summary>
	/// DeptPrefix 业务处理逻辑接口
	/// </summary>
	public interface DeptPrefixBI : DefaultDeptPrefixBI
	{
	}
}
