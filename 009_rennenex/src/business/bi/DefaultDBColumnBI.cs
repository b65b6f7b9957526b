/*
 * Declares a database-column record tied to its object by DBOBJECTID. It describes the column's
 * name, Chinese name, data type and length, kind, default and key flag, plus audit fields. Every
 * field is a string, the length and the key flag included.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultDBColumnBI.
	/// </summary>
	public interface DefaultDBColumnBI:BusinessInterface, BaseBI
	{
		string DBCOLUMNID {get;set;}
		string DBOBJECTID {get;set;}
		string DBCOLUMNNAME {get;set;}
		string CHINESENAME {get;set;}
		string DATATYPE {get;set;}
		string DATALENGTH {get;set;}
		string KINDNAME {get;set;}
		string DEFAULTVALUE {get;set;}
		string ISKEY {get;set;}
		string DESCRIPTION {get;set;}
		string BUILDDATE {get;set;}
		string CHANGEDATE {get;set;}
		string MANAGER {get;set;}
	}
}
