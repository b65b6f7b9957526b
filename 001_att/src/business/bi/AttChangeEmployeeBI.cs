/*
 * Adds QueryAttChangeEmployee, filtering by start date, end date and extra WHERE text, to the
 * AttChangeEmployee fields.
 */
using System.Data;
using rennenex.business.common;
using rennenex.business;

namespace att.business.bi
{
	/// <summary>
	/// 调班人员
	/// </summary>
	public interface AttChangeEmployeeBI : DefaultAttChangeEmployeeBI, BusinessInterface, BaseBI
	{
		DataView QueryAttChangeEmployee(string startdate, string enddate, string strWhere);
	}
}
