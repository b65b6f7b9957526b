/*
 * Declares the HREmployee columns as string get/set properties over BusinessInterface, using
 * EMPLID rather than EMPLOYEEID. They cover work and card ids, department, team, shift, rule,
 * weekend and holiday settings, door and equipment flags, leave data, and home and temporary
 * addresses. PASSWORD is an ordinary string property like the rest.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// HREmployee 表的列属性和基本操作
	/// </summary>
	public interface DefaultHREmployeeBI : BusinessInterface
	{
		string EMPLID {get; set;}
		string WORKID {get; set;}
		string CARDID {get; set;}
		string DEPTID {get; set;}
		string EMPLNAME {get; set;}
		string SEX {get; set;}
		string MARRIED {get; set;}
		string IDENTITYID {get; set;}
		string CANUSEDOOR {get; set;}
		string OPERATETYPE {get; set;}
		string PASSWORD {get; set;}
		string TEAMID {get; set;}
		string SHIFTID {get; set;}
		string RULEID {get; set;}
		string WEEKENDID {get; set;}
		string HOLIDAYENABLE {get; set;}
		string CANUSEEQU {get; set;}
		string ENTRYDATE {get; set;}
		string LEAVEYN {get; set;}
		string LEAVEDATE {get; set;}
		string REMARK {get; set;}
		string LASTOPERID {get; set;}
		string LASTOPERDATE {get; set;}
		string FORMALDATE {get; set;}
		string BIRTHDAY {get; set;}
		string TMPADDRESS {get; set;}
		string TMPID {get; set;}
		string HOMEADDRESS {get; set;}
		string CONTACT {get; set;}
	}
}
