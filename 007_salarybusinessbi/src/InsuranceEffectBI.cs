using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_insuranceeffect表的业务接口
	/// </summary>
	public interface InsuranceEffectBI : DefaultInsuranceEffectBI
	{
	}
}
