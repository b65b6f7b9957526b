/*
 * Adds two queries to the activity–status link record, each taking a condition string and
 * returning a DataView: one of activity rows, one of status rows.
 */
using System.Data;

using rennenex.business.common;
using rennenex.business.bidao;  

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for Activity_statusBI.
	/// </summary>
	public interface Activity_statusBI:DefaultActivity_statusBI,BusinessInterface,BaseBI
	{
		DataView QueryActivityByCondition(string condition);
		DataView QueryStatusByCondition(string condition);
	}
}
