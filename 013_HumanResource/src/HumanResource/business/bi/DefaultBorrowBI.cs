/*
 * Declares the Borrow columns as string get/set properties over BusinessInterface. BorrowBI
 * extends it with a warehouse-staff query and audit and unaudit calls.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Borrow 表的列属性和基本操作
	/// </summary>
	public interface DefaultBorrowBI : BusinessInterface
	{
		string BORROWID {get; set;}
		string EMPLOYEEID {get; set;}
		string EMPLOYEENO {get; set;}
		string EMPLOYEENAME {get; set;}
		string WAREHOUSEMAN {get; set;}
		string ASSESSOR {get; set;}
		string BORROWDATE {get; set;}
		string DESCRIPTION {get; set;}
		string STATUS {get; set;}
	}
}
