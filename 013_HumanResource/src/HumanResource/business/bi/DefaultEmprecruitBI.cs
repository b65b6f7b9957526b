/*
 * Declares the Emprecruit columns as string get/set properties over BusinessInterface. They hold
 * identity, contact, education and resume data beside DEPTID, POSITIONNAME and INDATE. Many names,
 * such as IDCARDNO, MARRIAGE, LASTSCHOOL and POLITICS, match DefaultEmployeeBI, which keeps the
 * two property sets aligned by name.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Emprecruit 表的列属性和基本操作
	/// </summary>
	public interface DefaultEmprecruitBI : BusinessInterface
	{
		string RECRUITID {get; set;}
		string DEPTID {get; set;}
		string EMPLOYEEID {get; set;}
		string EMPLOYEENAME {get; set;}
		string IDCARDNO {get; set;}
		string SEX {get; set;}
		string PEOPLE {get; set;}
		string BIRTHDAY {get; set;}
		string BIRTHPLACE {get; set;}
		string TEMPIDCARDNO {get; set;}
		string POLITICS {get; set;}
		string DEGREE {get; set;}
		string POSITIONNAME {get; set;}
		string SOURCENAME {get; set;}
		string TELEPHONE {get; set;}
		string MOBILE {get; set;}
		string EMAIL {get; set;}
		string OTHERCONTACT {get; set;}
		string ADDRESS {get; set;}
		string CONTACTADDRESS {get; set;}
		string RESUME {get; set;}
		string INDATE {get; set;}
		string CURRENTSTATE {get; set;}
		string MARRIAGE {get; set;}
		string LASTSCHOOL {get; set;}
		string MAJOR {get; set;}
		string REMARK {get; set;}
		string NETRESUMENO {get; set;}
	}
}
