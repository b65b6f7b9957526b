
namespace hr.business.bi
{
	/// <summary>
	/// BaseSalaryFactorRef 业务处理逻辑接口
	/// </summary>
	public interface BaseSalaryFactorRefBI : DefaultBaseSalaryFactorRefBI
	{
	}
}
