/*
 * Chinese labels for the four PELevel fields, ordered in Columns as in PELevelEnColumn.Columns, so
 * one index pairs a label with its identifier.
 */
namespace salary.business.bi 
{   
	/// <summary>
	/// 中文属性
	/// 主键PELevelID
	/// </summary>
	public struct PELevelCnColumn 
	{
		public const string PELEVELID = "责任级别编号";
		public const string PELEVELNAME = "责任级别";
		public const string PELEVELVALUE = "责任分值";
		public const string DESCRIPTION = "备注";
		public static readonly string[] Columns = new string[]{
			PELEVELID, PELEVELNAME, PELEVELVALUE, DESCRIPTION };
	}
}
