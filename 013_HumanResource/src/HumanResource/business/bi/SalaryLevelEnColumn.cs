/*
 * Holds the t_salarylevel column names as string constants, and Columns gathers all five in a
 * fixed order for code that walks the columns by index.
 */
namespace humanresource.business.bi
{
	/// <summary>
	/// t_salarylevel 表的英文列名
	/// </summary>
	public struct SalaryLevelEnColumn
	{
		public const string SALARYLEVELID = "salarylevelid";
		public const string DEPTPOSITIONID = "deptpositionid";
		public const string SALARYLEVELNAME = "salarylevelname";
		public const string SALARY = "salary";
		public const string DESCRIPTION = "description";

		public static readonly string[] Columns = new string[]{SALARYLEVELID, DEPTPOSITIONID, SALARYLEVELNAME, SALARY, DESCRIPTION};
	}
}
