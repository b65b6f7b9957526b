using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_role_peitem表的业务对象
	/// </summary>
	public class Role_peitemBO : DefaultRole_peitemBO, Role_peitemBI
	{
	}
}
