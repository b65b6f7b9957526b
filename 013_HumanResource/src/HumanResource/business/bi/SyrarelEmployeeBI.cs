
/*
 * Adds ChangeDeptID, which takes a source and a destination dept ID and returns a bool.
 */
namespace humanresource.business.bi
{
	/// <summary>
	/// SyrarelEmployee 业务处理逻辑接口
	/// </summary>
	public interface SyrarelEmployeeBI : DefaultSyrarelEmployeeBI
	{
		bool ChangeDeptID(string srcDeptID,string destDeptID);
	}
}
