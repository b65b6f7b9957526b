using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_account表的业务对象
	/// </summary>
	public class AccountBO : DefaultAccountBO, AccountBI
	{
	}
}
