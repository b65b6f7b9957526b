/*
 * Adds statistic queries: items by statistic name, and grouped results over a table. These take
 * group captions and group fields as two string arrays plus a condition, and QueryHoriResult adds
 * a funcol argument.
 */
using System.Data;
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	public interface StatItemBI:DefaultStatItemBI, BusinessInterface,BaseBI
	{
		DataView QueryByStatName(string strStatname);
		DataView QueryHoriResult(string function, string funcol, string tablename,string[] groupcaption, string[] groupfield,string condition);
		DataView QueryResult(string function, string tablename,string[] groupcaption, string[] groupfield,string condition);
	}
}
