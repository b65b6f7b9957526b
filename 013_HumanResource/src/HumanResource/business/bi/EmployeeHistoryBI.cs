
namespace humanresource.business.bi
{
	/// <summary>
	/// EmployeeHistory 业务处理逻辑接口
	/// </summary>
	public interface EmployeeHistoryBI : EmployeeBI
	{
	}
}
