/*
 * Declares the employee record contract as thirty-two read-write string properties on
 * BusinessInterface. Every member is text, including BIRTHDAY, STARTDATE, POSITIONPAY and
 * BASESALARY, so any numeric or date handling falls to callers or implementers.
 */
using rennenex.business;
using rennenex.business.bi;
using Xce.Core.DataAccess;
using Xce.Core.Security;
using Xce.Core.Utility;

namespace eval.business.bi
{
	public interface DefaultEmployeeBI : BusinessInterface
	{
		/// <summary>
		/// DEPTNAME and DEPTID are both members, so the contract carries a department's name as
		/// well as its id.
		/// </summary>
		string DEPTNAME {get; set;}
		string EMPLOYEEID {get; set;}
		string EMPLOYEENO {get; set;}
		string EMPLOYEENAME {get; set;}
		string IDCARDNO {get; set;}
		string TEMPIDCARDNO {get; set;}
		string BIRTHDAY {get; set;}
		string PEOPLE {get; set;}
		string MARRIAGE {get; set;}
		string POLITICS {get; set;}
		string BIRTHPLACE {get; set;}
		string LASTSCHOOL {get; set;}
		string MAJOR {get; set;}
		string DEGREE {get; set;}
		string PICTUREID {get; set;}
		string DEPTID {get; set;}
		string POSITIONNAME {get; set;}
		string POSITIONPAY {get; set;}
		string TITLE {get; set;}
		string POSITIONTYPE {get; set;}
		string STARTDATE {get; set;}
		string SERVICELENGTH {get; set;}
		string BASESALARY {get; set;}
		string MOBILE {get; set;}
		string TELEPHONE {get; set;}
		string EMAIL {get; set;}
		string CONTACTADDRESS {get; set;}
		string ADDRESS {get; set;}
		string OTHERCONTACT {get; set;}
		string DESCRIPTION {get; set;}
		string STATUS {get; set;}
		string SEX {get; set;}
	}
}
