using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_ercompany表的业务接口
	/// </summary>
	public interface ERCompanyBI : DefaultERCompanyBI
	{
	}
}
