using System.Data;

namespace humanresource.business.bi
{
	/// <summary>
	/// Education 业务处理逻辑接口
	/// </summary>
	public interface EducationBI : DefaultEducationBI
	{
		/// <summary>
		/// 用员工编号列举员工教育背景
		/// </summary>
		System.Data.DataView QueryByEmployeeID(string employeeid);
	}
}
