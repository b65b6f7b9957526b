using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_insuranceregister表的业务对象
	/// </summary>
	public class InsuranceRegisterBO : DefaultInsuranceRegisterBO, InsuranceRegisterBI
	{
	}
}
