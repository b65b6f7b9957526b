/*
 * Adds lookups by employee, user and dept-position IDs, which return DataViews, a name string or a
 * retrieve flag.
 */
using System.Data;

namespace humanresource.business.bi
{
	/// <summary>
	/// UserInfo 业务处理逻辑接口
	/// </summary>
	public interface UserInfoBI : DefaultUserInfoBI
	{
		DataView QueryByEmployeeID(string employeeid);
		bool RetrieveByUserID(string userid);
		string GetEmployeeNameByUserID(string userid);
		DataView QueryByDeptPositionID(string deptpositionid);
	}
}
