/*
 * Mirrors Activity_statusBI for the status–activity link with two queries taking a condition
 * string: one returns status rows and one returns activity rows, both as DataViews.
 */
using System.Data;
using rennenex.business.common;
using rennenex.business.bidao;

namespace rennenex.business.bi
{
	/// <summary>
	/// Summary description for Status_activityBI.
	/// </summary>
	public interface Status_activityBI:DefaultStatus_activityBI, BusinessInterface,BaseBI
	{
		DataView QueryStatusByCondition(string condition);
		DataView QueryActivityByCondition(string condition);
	}
}
