/*
 * Declares one query node: a field of a table used in a named query. It also carries the field
 * type, the kind, a dialog name and a visibility flag kept as a string.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultQueryNodeBI.
	/// </summary>
	public interface DefaultQueryNodeBI:BusinessInterface, BaseBI
	{
		string QUERYNODEID {get;set;}
		string QUERYNODENAME {get;set;}
		string QUERYNAME {get;set;}
		string TABLENAME {get;set;}
		string FIELDNAME {get;set;}
		string FIELDTYPE {get;set;}
		string KINDNAME {get;set;}
		string QUERYDIALOG {get;set;}
		string ISVISIBLE {get;set;}
	}
}
