/*
 * Adds two DataView queries to the BorrowDetail contract: one by employee id, and one for returns
 * matching a condition string.
 */
using System.Data;

namespace humanresource.business.bi
{
	/// <summary>
	/// BorrowDetail 业务处理逻辑接口
	/// </summary>
	public interface BorrowDetailBI : DefaultBorrowDetailBI
	{
		DataView QueryByEmployeeID(string employeeid);
		DataView QueryReturnByCondition(string condition);
	}
}
