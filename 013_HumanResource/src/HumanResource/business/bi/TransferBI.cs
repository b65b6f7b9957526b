using System.Data;

namespace humanresource.business.bi
{
	/// <summary>
	/// Transfer 业务处理逻辑接口
	/// </summary>
	public interface TransferBI : DefaultTransferBI
	{
		/// <summary>
		/// 根据员工编号查询出员工调动列表
		/// </summary>
		/// <param name="employeeid"></param>
		/// <returns></returns>
		DataView QueryByEmployeeID(string employeeid);
		DataView QueryWithItems(string strWhere, string[] items );
		DataView QueryAllByCondition(string strWhere);

		/// <summary>
		/// 根据人员编号查询出最后一次职务调动的日期
		/// </summary>
		/// <param name="employeeid"></param>
		/// <returns></returns>
		string GetLastTransferDate(string employeeid);
	}
}
