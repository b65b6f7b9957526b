/*
 * Declares the Item columns as string get/set properties over BusinessInterface, all F-prefixed
 * except UUID. FPARENTID and FLEVEL sit beside FNUMBER and FFULLNUMBER, and fields such as
 * FDETAIL, FDELETED and FUNUSED are strings as well.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Item 表的列属性和基本操作
	/// </summary>
	public interface DefaultItemBI : BusinessInterface
	{
		string FITEMID {get; set;}
		string FITEMCLASSID {get; set;}
		string FEXTERNID {get; set;}
		string FNUMBER {get; set;}
		string FPARENTID {get; set;}
		string FLEVEL {get; set;}
		string FDETAIL {get; set;}
		string FNAME {get; set;}
		string FUNUSED {get; set;}
		string FBRNO {get; set;}
		string FFULLNUMBER {get; set;}
		string FDIFF {get; set;}
		string FDELETED {get; set;}
		string FSHORTNUMBER {get; set;}
		string FFULLNAME {get; set;}
		string UUID {get; set;}
		string FGRCOMMONID {get; set;}
		string FSYSTEMTYPE {get; set;}
		string FUSESIGN {get; set;}
		string FCHKUSERID {get; set;}
		string FACCESSORY {get; set;}
		string FGRCONTROL {get; set;}
		string FMODIFYTIME {get; set;}
	}
}
