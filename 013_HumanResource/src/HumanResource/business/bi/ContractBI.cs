using System.Data;

namespace humanresource.business.bi
{
	/// <summary>
	/// Contract 业务处理逻辑接口
	/// </summary>
	public interface ContractBI : DefaultContractBI
	{
		/// <summary>
		/// 带条件检索数据集,合同到期或试用期到期提醒专用.
		/// </summary>
		/// <param name="strWhere">检索条件</param>
		/// <returns>合同多条记录数据集</returns>
		DataView QueryValidateContract(string strWhere);

		/// <summary>
		/// 检索指定员工的合同多条记录数据集.
		/// </summary>
		/// <param name="employeeid">员工编号</param>
		/// <returns>合同多条记录数据集</returns>
		DataView QueryByEmployeeID(string employeeid);
		bool UpdateAssociatedFile(string strFile);

		/// <summary>
		/// 设置合同提醒.
		/// </summary>
		/// <param name="userid">提醒人用戶编号</param>
		bool SetContractAlert(string userid);

		/// <summary>
		/// 取消合同提醒.
		/// </summary>
		/// <param name="userid">提醒人用戶编号</param>
		bool CancelContractAlert(string userid);

		/// <summary>
		/// 判断是否设置合同提醒.
		/// </summary>
		/// <param name="userid">提醒人用戶编号</param>
		bool IsContractAlert(string userid);

		/// <summary>
		/// 设置合同试用到期提醒.
		/// </summary>
		/// <param name="userid">提醒人用戶编号</param>
		bool SetTryoutEndAlert(string userid);

		/// <summary>
		/// 取消合同试用到期提醒.
		/// </summary>
		/// <param name="userid">提醒人用戶编号</param>
		bool CancelTryoutEndAlert(string userid);

		/// <summary>
		/// 判断是否设置合同试用到期提醒.
		/// </summary>
		/// <param name="userid">提醒人用戶编号</param>
		bool IsTryoutEndAlert(string userid);
	}
}
