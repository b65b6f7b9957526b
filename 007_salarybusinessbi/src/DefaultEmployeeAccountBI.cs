/*
 * String properties for t_employeeaccount: its own id plus EMPLOYEEID and ACCOUNTID columns.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_employeeaccount表的字段
	/// </summary>
	public interface DefaultEmployeeAccountBI : BusinessInterface
	{
		string EMPLOYEEACCOUNTID {get; set;}
		string EMPLOYEEID {get; set;}
		string ACCOUNTID {get; set;}
	}
}
