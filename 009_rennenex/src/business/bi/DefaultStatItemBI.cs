/*
 * Declares one item of a named statistic: the table and field it uses, a group flag, a number flag
 * and its own SQL text. The flags are kept as strings.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultStatItemBI.
	/// </summary>
	public interface DefaultStatItemBI:BusinessInterface, BaseBI
	{
		string DESCRIPTION {get;set;}
		string FIELDNAME {get;set;}
		string ISGROUP {get;set;}
		string ISNUMBER {get;set;}
		string STATITEMID {get;set;}
		string STATITEMNAME {get;set;}
		string STATNAME {get;set;}
		string STATSQL {get;set;}
		string TABLENAME {get;set;}

	}
}
