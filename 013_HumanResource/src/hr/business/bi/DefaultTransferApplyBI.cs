/*
 * Declares one transfer-apply record as string get/set properties on top of BusinessInterface.
 * Each OLD* field has a NEW* counterpart: department ID and name, position, position pay and
 * factor, base salary and factor, employee type, position type and employee status. STATUS and
 * DESCRIPTION stand alone. Every column is typed as string, including the date and money amounts.
 */
using rennenex.business;

namespace hr.business.bi
{
	/// <summary>
	/// TransferApply 表的列属性和基本操作
	/// </summary>
	public interface DefaultTransferApplyBI : BusinessInterface
	{
		string TRANSFERAPPLYID {get; set;}
		string EMPLOYEEID {get; set;}
		string TRANSFERCAUSE {get; set;}
		string TRANSFERTYPE {get; set;}
		string TRANSFERDATE {get; set;}
		string OLDDEPTID {get; set;}
		string OLDDEPTNAME {get; set;}
		string OLDPOSITION {get; set;}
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
		string STATUS {get; set;}
		string DESCRIPTION {get; set;}
		string OLDEMPLOYEETYPE {get; set;}
		string OLDPOSITIONTYPE {get; set;}
		string OLDEMPLOYEESTATUS {get; set;}
		string NEWEMPLOYEETYPE {get; set;}
		string NEWPOSITIONTYPE {get; set;}
		string NEWEMPLOYEESTATUS {get; set;}
	}
}
