/*
 * Adds session bookkeeping: record a login under an id with its version and user, log out by that
 * id, and count current users per version.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for LoginInfoBI.
	/// </summary>
	public interface LoginInfoBI:DefaultLoginInfoBI, BusinessInterface,BaseBI
	{
		bool UpdateLoginInfo(string logininfoid, string versionno,string userid, string username);
		bool Logout(string logininfoid);
		int GetCurrentUserCount(string versionno);
	}
}
