/*
 * String properties for t_role_peitem: its own id, a ROLEID and a PEITEMID.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_role_peitem表的字段
	/// </summary>
	public interface DefaultRole_peitemBI : BusinessInterface
	{
		string ROLE_PEITEMID {get; set;}
		string ROLEID {get; set;}
		string PEITEMID {get; set;}
	}
}
