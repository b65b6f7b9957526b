
namespace humanresource.business.bi
{
	/// <summary>
	/// SalaryLevelRef 业务处理逻辑接口
	/// </summary>
	public interface SalaryLevelRefBI : DefaultSalaryLevelRefBI
	{
	}
}
