/*
 * Adds statistics lookups: a statistic's items by id as a DataView, and loading a statistic by its
 * name.
 */
using System.Data;
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for StatisticsBI.
	/// </summary>
	public interface StatisticsBI:DefaultStatisticsBI, BusinessInterface,BaseBI
	{
		DataView GetStatItemsById(string strId);
		bool RetrieveByStatName(string strName);
	}
}
