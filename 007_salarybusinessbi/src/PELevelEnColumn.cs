/*
 * Lowercase identifiers for the four PELevel fields; "pelevelvalue" has the same text as
 * EvaluationDetailEnColumn.PELEVELVALUE, and Columns matches PELevelCnColumn.Columns in order.
 */
namespace salary.business.bi 
{   
	/// <summary>
	/// 英文属性
	/// 主键PELevelID
	/// </summary>
	public struct PELevelEnColumn 
	{
		public const string PELEVELID = "pelevelid";
		public const string PELEVELNAME = "pelevelname";
		public const string PELEVELVALUE = "pelevelvalue";
		public const string DESCRIPTION = "description";
		public static readonly string[] Columns = new string[]{
			PELEVELID, PELEVELNAME, PELEVELVALUE, DESCRIPTION };
	}
}
