/*
 * Adds to the Borrow contract a warehouse-staff DataView query and audit and unaudit operations
 * that return bool.
 */
using System.Data;
using HumanResource.Util;

namespace humanresource.business.bi
{
	/// <summary>
	/// Borrow 业务处理逻辑接口
	/// </summary>
	public interface BorrowBI : DefaultBorrowBI
	{
		System.Data.DataView GetAllWareHouseMen();
		bool Audit(string auditor);
		bool UnAudit();
	}
}
