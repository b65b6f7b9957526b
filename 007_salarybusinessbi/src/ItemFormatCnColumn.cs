/*
 * Chinese labels for the six item format fields, ordered in Columns as in
 * ItemFormatEnColumn.Columns; ITEMFORMATID and ITEMFORMATNAME read as salary group number and
 * name.
 */
namespace salary.business.bi 
{   
	/// <summary>
	/// 中文属性
	/// 主键ItemFormatID
	/// </summary>
	public struct ItemFormatCnColumn 
	{
		public const string ITEMFORMATID = "工资组编号";
		public const string ITEMFORMATNAME = "工资组名称";
		public const string ACCOUNTID = "帐套编号";
		public const string DISPLAYITEMS = "显示项目";
		public const string PAYEDITEMNAME = "应发项";
		public const string PAYEDTAXITEMNAME = "扣税项";
		public static readonly string[] Columns = new string[]{
			ITEMFORMATID, ITEMFORMATNAME, ACCOUNTID, DISPLAYITEMS, PAYEDITEMNAME,
			PAYEDTAXITEMNAME };
	}
}
