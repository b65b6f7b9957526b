/*
 * Declares a named column group owned by one user for one table, with its displayed items kept in
 * a single string property.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultColumnGroupBI.
	/// </summary>
	public interface DefaultColumnGroupBI:BusinessInterface, BaseBI
	{
		string COLUMNGROUPID {get;set;}
		string DESCRIPTION {get;set;}
		string DISPLAYITEMS {get;set;}
		string GROUPNAME {get;set;}
		string TABLENAME {get;set;}
		string USERID {get;set;}

	}
}
