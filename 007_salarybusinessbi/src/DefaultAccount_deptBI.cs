/*
 * String properties for t_account_dept: its own id plus ACCOUNTID and DEPTID columns.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_account_dept表的字段
	/// </summary>
	public interface DefaultAccount_deptBI : BusinessInterface
	{
		string ACCOUNT_DEPTID {get; set;}
		string ACCOUNTID {get; set;}
		string DEPTID {get; set;}
	}
}
