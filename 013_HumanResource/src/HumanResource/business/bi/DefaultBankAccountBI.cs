/*
 * Declares the BankAccount columns as string get/set properties over BusinessInterface.
 * BankAccountBI adds an employee-id lookup.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// BankAccount 表的列属性和基本操作
	/// </summary>
	public interface DefaultBankAccountBI : BusinessInterface
	{
		string BANKACCOUNTID {get; set;}
		string EMPLOYEEID {get; set;}
		string ACCOUNTNO {get; set;}
		string BANKNAME {get; set;}
		string ACCOUTNAME {get; set;}
	}
}
