
namespace humanresource.business.bi
{
	/// <summary>
	/// Emp 业务处理逻辑接口
	/// </summary>
	public interface EmpBI : DefaultEmpBI
	{
	}
}
