/*
 * Declares the FamilyMember columns as string get/set properties over BusinessInterface. Each row
 * links one relative, with relationship, workplace and contact details, to EMPLOYEEID.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// FamilyMember 表的列属性和基本操作
	/// </summary>
	public interface DefaultFamilyMemberBI : BusinessInterface
	{
		string FAMILYMEMBERID {get; set;}
		string EMPLOYEEID {get; set;}
		string MEMBERNAME {get; set;}
		string RELATIONSHIP {get; set;}
		string WORKPLACE {get; set;}
		string POSTION {get; set;}
		string TELEPHONE {get; set;}
		string DESCRIPTION {get; set;}
		string MEMBERTYPE {get; set;}
		string SEX {get; set;}
		string BIRTHDAY {get; set;}
		string ADDRESS {get; set;}
	}
}
