/*
 * Chinese labels for the five PayedItemFormat fields, ordered in Columns as in
 * PayedItemFormatEnColumn.Columns; SALARYDATE's label reads as salary month, the same text as
 * InsuranceEffectCnColumn.SALARYMONTH.
 */
namespace salary.business.bi 
{   
	/// <summary>
	/// 中文属性
	/// 主键PayedItemFormatID
	/// </summary>
	public struct PayedItemFormatCnColumn 
	{
		public const string PAYEDITEMFORMATID = "已付工资项目编号";
		public const string SALARYDATE = "工资月份";
		public const string ITEMFORMATID = "项目格式编号";
		public const string PAYEDDATE = "发放日期";
		public const string DESCRIPTION = "备注";
		public static readonly string[] Columns = new string[]{
			PAYEDITEMFORMATID, SALARYDATE, ITEMFORMATID, PAYEDDATE, DESCRIPTION };
	}
}
