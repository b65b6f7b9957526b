/*
 * Adds to the Position_salesman contract a DataView lookup by deptpositionid and a condition
 * string built from a user ID.
 */
using System.Data;

namespace humanresource.business.bi
{
	/// <summary>
	/// Position_salesman 业务处理逻辑接口
	/// </summary>
	public interface Position_salesmanBI : DefaultPosition_salesmanBI
	{
		DataView QueryEmployeesByPosition(string deptpositionid);
		string GetEmployeeConditionByUserid(string userid);
	}
}
