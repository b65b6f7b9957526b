/*
 * Declares the ProductProcedure contract on BusinessInterface, with string properties for product,
 * work procedure and PRICE, and a get-only DataView.
 */
using System.Data;
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// ProductProcedure 业务处理逻辑接口
	/// </summary>
	public interface ProductProcedureBI : BusinessInterface
	{
		string PRODUCTPROCEDUREID {get; set;}
		string PRODUCTID {get; set;}
		string WORKPROCEDUREID {get; set;}
		string PRICE {get; set;}
		DataView ProductProcedureDataView {get;}
	}
}
