using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_ercompany表的业务对象
	/// </summary>
	public class ERCompanyBO : DefaultERCompanyBO, ERCompanyBI
	{
	}
}
