/*
 * Declares the Contract columns as string get/set properties over BusinessInterface, with dates
 * and HASENDDATE as strings. ContractBI extends it with employee queries, file association, and
 * contract-expiry and tryout alerts.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Contract 表的列属性和基本操作
	/// </summary>
	public interface DefaultContractBI : BusinessInterface
	{
		string CONTRACTID {get; set;}
		string CONTRACTTYPE {get; set;}
		string EMPLOYEEID {get; set;}
		string SIGNDATE {get; set;}
		string CONTRACTNAME {get; set;}
		string STARTDATE {get; set;}
		string ENDDATE {get; set;}
		string DESCRIPTION {get; set;}
		string STATUS {get; set;}
		string DOCUMENTID {get; set;}
		string HASENDDATE {get; set;}
		string DIFFNUMBER {get; set;}
		string FILENO {get; set;}
	}
}
