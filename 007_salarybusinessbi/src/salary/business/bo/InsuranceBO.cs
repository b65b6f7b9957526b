using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_insurance表的业务对象
	/// </summary>
	public class InsuranceBO : DefaultInsuranceBO, InsuranceBI
	{
	}
}
