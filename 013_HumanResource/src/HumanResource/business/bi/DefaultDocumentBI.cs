/*
 * Declares the Document columns as string get/set properties over BusinessInterface. DOCUMENTID
 * matches the property name in Contract and DeptPosition, and all three dates are strings.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Document 表的列属性和基本操作
	/// </summary>
	public interface DefaultDocumentBI : BusinessInterface
	{
		string DOCUMENTID {get; set;}
		string EMPLOYEEID {get; set;}
		string DOCUMENTNAME {get; set;}
		string DOCUMENTTYPE {get; set;}
		string FILENAME {get; set;}
		string ISCOPIED {get; set;}
		string REMINDERDATE {get; set;}
		string CREATEDATE {get; set;}
		string CHANGEDATE {get; set;}
		string DESCRIPTION {get; set;}
		string ASSOCIATEDID {get; set;}
	}
}
