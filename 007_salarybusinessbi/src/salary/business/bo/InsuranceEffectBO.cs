using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_insuranceeffect表的业务对象
	/// </summary>
	public class InsuranceEffectBO : DefaultInsuranceEffectBO, InsuranceEffectBI
	{
	}
}
