/*
 * Records one transfer of an EMPLOYEEID as a before and after snapshot: each of the ten OLD
 * properties has a NEW counterpart, covering department id and name, position, pay, factors, base
 * salary, employee status, employee type and position type.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Transfer 表的列属性和基本操作
	/// </summary>
	public interface DefaultTransferBI : BusinessInterface
	{
		string TRANSFERID {get; set;}
		string EMPLOYEEID {get; set;}
		string TRANSFERDATE {get; set;}
		string TRANSFERTYPE {get; set;}
		string OLDDEPTID {get; set;}
		string OLDDEPTNAME {get; set;}
		string OLDPOSITION {get; set;}
		/// <summary>
		/// Pay and factor values are strings, so comparing old against new needs a conversion
		/// first.
		/// </summary>
		string OLDPOSITIONPAY {get; set;}
		string OLDPOSITIONFACTOR {get; set;}
		string OLDBASESALARY {get; set;}
		string OLDBASESALARYFACTOR {get; set;}
		string NEWDEPTID {get; set;}
		string NEWDEPTNAME {get; set;}
		string NEWPOSITION {get; set;}
		string NEWPOSITIONPAY {get; set;}
		string NEWPOSITIONFACTOR {get; set;}
		string NEWBASESALARY {get; set;}
		string NEWBASESALARYFACTOR {get; set;}
		string DESCRIPTION {get; set;}
		string OLDEMPLOYEESTATUS {get; set;}
		string OLDEMPLOYEETYPE {get; set;}
		string OLDPOSITIONTYPE {get; set;}
		string NEWEMPLOYEESTATUS {get; set;}
		string NEWEMPLOYEETYPE {get; set;}
		string NEWPOSITIONTYPE {get; set;}
	}
}
