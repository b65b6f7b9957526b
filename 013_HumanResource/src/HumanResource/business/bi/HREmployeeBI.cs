
namespace humanresource.business.bi
{
	/// <summary>
	/// HREmployee 业务处理逻辑接口
	/// </summary>
	public interface HREmployeeBI : DefaultHREmployeeBI
	{
		/// <summary>
		/// 将原部门的员工全部转到目标部门
		/// </summary>
		bool ChangeDeptID(string srcDeptID,string destDeptID);
	}
}
