/*
 * Declares sign-in, password change and module and process access checks. The access checks return
 * int rather than bool, and ChangePassword returns void.
 */
namespace rennenex.business.bi
{
	/// <summary>
	/// LoginBI 的摘要说明。
	/// </summary>
	public interface LoginBI
	{
		bool Login(string strUsername, string strPassword);
		string Userid {get;set;}
		string Username {get;set;}
		void ChangePassword(string strOrgPassword, string strNewPassword);
		int AccessModule(string strModule);
		int AccessProcess(string strProcess);
		string RoleID {get;set;}
	}
}
