/*
 * Declares a statistic definition that ties a statistic name to a table and a query name, plus a
 * description, all strings.
 */
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for DefaultStatisticsBI.
	/// </summary>
	public interface DefaultStatisticsBI:BusinessInterface, BaseBI
	{
		string DESCRIPTION {get;set;}
		string QUERYNAME {get;set;}
		string STATISTICSID {get;set;}
		string STATNAME {get;set;}
		string TABLENAME {get;set;}

	}
}
