/*
 * Adds RetrieveByName, which takes an insurancename string and returns a bool.
 */
using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_insurance表的业务接口
	/// </summary>
	public interface InsuranceBI : DefaultInsuranceBI
	{
		bool RetrieveByName(string insurancename);
	}
}
