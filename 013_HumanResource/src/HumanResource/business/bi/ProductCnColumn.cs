/*
 * Chinese display labels for the product columns; Columns lists them in the same order as
 * ProductEnColumn.Columns, so equal indexes name the same column.
 */
namespace humanresource.business.bi
{
	public struct ProductCnColumn
	{
		public const string PRODUCTID="产品编号";
		public const string PRODUCTCODE="产品代号";
		public const string PRODUCTNAME="产品名称";
		public const string PRODUCTTYPE1="产品规格";
		public const string PRODUCTTYPE2="产品型号";
		public const string UNIT1="单位1";
		public const string UNIT2="单位2";
		public const string DESCRIPTION="描述";
		public static readonly string[] Columns=new string[]{"产品编号","产品代号","产品名称","产品规格","产品型号","单位1","单位2","描述"};
	}
}
