/*
 * Declares the Product contract directly on BusinessInterface, with one string get/set property
 * per product column and a DataView of products that this interface only lets callers read.
 */
using System.Data;
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// Product 业务处理逻辑接口
	/// </summary>
	public interface ProductBI : BusinessInterface
	{
		string PRODUCTID {get; set;}
		string PRODUCTCODE {get; set;}
		string PRODUCTNAME {get; set;}
		string PRODUCTTYPE1 {get; set;}
		string PRODUCTTYPE2 {get; set;}
		string UNIT1 {get; set;}
		string UNIT2 {get; set;}
		string DESCRIPTION {get; set;}
		DataView ProductDataView {get;}
	}
}
