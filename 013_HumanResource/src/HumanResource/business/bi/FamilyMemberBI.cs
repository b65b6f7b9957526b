using System.Data;

namespace humanresource.business.bi
{
	/// <summary>
	/// FamilyMember 业务处理逻辑接口
	/// </summary>
	public interface FamilyMemberBI : DefaultFamilyMemberBI
	{
		/// <summary>
		/// 通过员工ID取得相关家庭成员信息,不建议使用，应使用主键保证效率
		/// </summary>
		/// <param name="employeeid">员工ID</param>
		/// <returns>符合条件的数据集</returns>
		DataView QueryByEmployeeID(string employeeid);
	}
}
