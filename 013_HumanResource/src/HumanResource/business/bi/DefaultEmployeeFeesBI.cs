/*
 * Declares the EmployeeFees columns as string get/set properties over BusinessInterface. Each row
 * holds an EMPLOYEEFEESMONTH with water, electricity and management fees, allowances, deductions
 * and compensation, all as strings.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// EmployeeFees 表的列属性和基本操作
	/// </summary>
	public interface DefaultEmployeeFeesBI : BusinessInterface
	{
		string EMPLOYEEFEESID {get; set;}
		string EMPLOYEEFEESMONTH {get; set;}
		string EMPLOYEEID {get; set;}
		string WATERFEES {get; set;}
		string ELECFEES {get; set;}
		string MANAGEFEES {get; set;}
		string DESCRIPTION {get; set;}
		string WATERFEESALLOWANCE {get; set;}
		string ELECPRICESALLOWANCE {get; set;}
		string DEDUCTWATERFEE {get; set;}
		string DEDUCTELECPRICE {get; set;}
		string COMPENSATE {get; set;}
	}
}
