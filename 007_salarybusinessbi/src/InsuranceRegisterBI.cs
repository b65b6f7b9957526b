using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_insuranceregister表的业务接口
	/// </summary>
	public interface InsuranceRegisterBI : DefaultInsuranceRegisterBI
	{
	}
}
