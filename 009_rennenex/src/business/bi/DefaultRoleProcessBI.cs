/*
 * Declares a link record between a role and a process, holding both ids plus its own id, all
 * strings.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultRoleProcessBI.
	/// </summary>
	public interface DefaultRoleProcessBI:BusinessInterface, BaseBI
	{
		string ROLEPROCESSID {get;set;}
		string ROLEID {get;set;}
		string PROCESSID {get;set;}

	}
}
