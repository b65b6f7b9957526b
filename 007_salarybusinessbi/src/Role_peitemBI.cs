/*
 * Adds GetRolesByPEItemId, which returns a DataView for one peitemid string.
 */
using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_role_peitem表的业务接口
	/// </summary>
	public interface Role_peitemBI : DefaultRole_peitemBI
	{
		DataView GetRolesByPEItemId(string peitemid);
	}
}
