/*
 * Chinese display labels for the nine resource columns; Columns keeps the order of
 * ResEnColumn.Columns, so equal indexes pair a label with its column name.
 */
namespace humanresource.business.bi
{
	public struct ResCnColumn
	{
		public const string RESID="物品编号";
		public const string RESNAME="物品名称";
		public const string RESTYPE="物资类型";
		public const string RESSPEC="规格型号";
		public const string UNITS="单位";
		public const string PRICE="单价";
		public const string QUANTITY="数量";
		public const string ISRETURN="需要归还";
		public const string DESCRIPTION="备注";
		public static readonly string[] Columns=new string[]{"物品编号","物品名称","物资类型","规格型号","单位","单价","数量","需要归还","备注"};
	}
}
