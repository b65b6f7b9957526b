/*
 * Extends the t_account field contract with two DataView queries taking a department condition and
 * a bool-returning account copy.
 */
using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_account表的业务接口
	/// </summary>
	public interface AccountBI : DefaultAccountBI
	{
		DataView QueryByDeptCondition(string strDeptCondition);
		DataView GetCurrentAccountByDeptCondition(string strDeptCondition);
		bool CopyAccount(string accountid, string accountname);
	}
}
