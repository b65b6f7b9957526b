/*
 * Lowercase English column names for products as constants, with Columns repeating them in an
 * array whose order matches ProductCnColumn.Columns, so one index links a name to its Chinese
 * label.
 */
namespace humanresource.business.bi
{
	public struct ProductEnColumn
	{
		public const string PRODUCTID="productid";
		public const string PRODUCTCODE="productcode";
		public const string PRODUCTNAME="productname";
		public const string PRODUCTTYPE1="producttype1";
		public const string PRODUCTTYPE2="producttype2";
		public const string UNIT1="unit1";
		public const string UNIT2="unit2";
		public const string DESCRIPTION="description";
		public static readonly string[] Columns=new string[]{"productid","productcode","productname","producttype1","producttype2","unit1","unit2","description"};
	}
}
