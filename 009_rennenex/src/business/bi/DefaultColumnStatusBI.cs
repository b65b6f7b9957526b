/*
 * Declares one stored column setting per table, user and column index. Unlike the int-based
 * ColumnVisibility1BI, the index, status, width and aggregate function are all strings here.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultColumnStatusBI.
	/// </summary>
	public interface DefaultColumnStatusBI:BusinessInterface, BaseBI
	{
		string COLUMNSTATUSID {get;set;}
		string TABLENAME {get;set;}
		string USERID {get;set;}
		string COLUMNINDEX {get;set;}
		string COLUMNSTATUS {get;set;}
		string COLUMNWIDTH {get;set;}
		string AGGREGATEFUNCTION {get;set;}

	}
}
