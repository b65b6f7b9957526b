/*
 * Declares the Employee columns as string get/set properties over BusinessInterface. They span
 * identity and personal details, department and position pay data, contact information, leave
 * details and status. Pay factors, SERVICELENGTH and all dates are strings, so any calculation
 * must parse them first. The EMPLOYEEID name is shared with most per-employee interfaces here,
 * such as Contract, Education, EmployeeFees and FamilyMember.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Employee 表的列属性和基本操作
	/// </summary>
	public interface DefaultEmployeeBI : BusinessInterface
	{
		string EMPLOYEEID {get; set;}
		string EMPLOYEENO {get; set;}
		string EMPLOYEENAME {get; set;}
		string ICCARDNO {get; set;}
		string SEX {get; set;}
		string IDCARDNO {get; set;}
		string HASSALARY {get; set;}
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
		string POSITIONPAYFACTOR {get; set;}
		string TITLE {get; set;}
		string POSITIONTYPE {get; set;}
		string EMPLOYEETYPE {get; set;}
		string STARTDATE {get; set;}
		string SERVICELENGTH {get; set;}
		string BASESALARY {get; set;}
		string BASESALARYFACTOR {get; set;}
		string MOBILE {get; set;}
		string TELEPHONE {get; set;}
		string EMAIL {get; set;}
		string CONTACTADDRESS {get; set;}
		string ADDRESS {get; set;}
		string OTHERCONTACT {get; set;}
		string DESCRIPTION {get; set;}
		string OUTDATE {get; set;}
		string LEAVETYPE {get; set;}
		string LEAVECAUSE {get; set;}
		string STATUS {get; set;}
		string OID {get; set;}
		string BLOODTYPE {get; set;}
		string COMPUTERLEVEL {get; set;}
		string FOREIGNLANGUAGE {get; set;}
		string LANGUAGELEVEL {get; set;}
		string URGENTCONTACT {get; set;}
		string URGENTPERSON {get; set;}
		string SOURCEWORKER {get; set;}
		string PASSEDDATE {get; set;}
	}
}
