/*
 * Adds role and process access checks in three overloads: by process id, by module and process
 * name, or by those names plus an id value. IsSetPrivilege answers for a role as a whole.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for RoleProcessBI.
	/// </summary>
	public interface RoleProcessBI:DefaultRoleProcessBI, BusinessInterface,BaseBI
	{
		bool CanRoleAccessProcess(string roleid, string modulename, string processname,string idvalue);
		bool CanRoleAccessProcess(string roleid, string modulename, string processname);
		bool CanRoleAccessProcess(string roleid, string processid);
		bool IsSetPrivilege(string roleid);
	}

}
