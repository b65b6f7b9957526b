/*
 * Holds the lowercase column names of the t_recruitaudit table as constants. A Columns array lists
 * all eighteen in declaration order.
 */
namespace hr.business.bi
{
	/// <summary>
	/// t_recruitaudit 表的英文列名
	/// </summary>
	public struct RecruitAuditEnColumn
	{
		public const string RECRUITAUDITID = "recruitauditid";
		public const string RECRUITID = "recruitid";
		public const string DEPTID = "deptid";
		public const string POSITIONNAME = "positionname";
		public const string INTERVIEW = "interview";
		public const string TESTING = "testing";
		public const string EVALUATION = "evaluation";
		public const string TRYOUTLENGTH = "tryoutlength";
		public const string TRYOUTSALARY = "tryoutsalary";
		public const string SALARY = "salary";
		public const string STARTDATE = "startdate";
		public const string DORMITORY = "dormitory";
		public const string OTHERS = "others";
		public const string STATUS = "status";
		public const string DESCRIPTION = "description";
		public const string INTERVIEWMAN = "interviewman";
		public const string TESTMAN = "testman";
		public const string MAINMAN = "mainman";

		/// <summary>
		/// An array cannot be const, so this is static readonly. Its order matches the constants
		/// above. Code that pairs it by index with another column array, as ExcelStyleForm does for
		/// the employee columns, relies on this order staying fixed.
		/// </summary>
		public static readonly string[] Columns = new string[]{RECRUITAUDITID, RECRUITID, DEPTID, POSITIONNAME, INTERVIEW, TESTING, EVALUATION, TRYOUTLENGTH, TRYOUTSALARY, SALARY, STARTDATE, DORMITORY, OTHERS, STATUS, DESCRIPTION, INTERVIEWMAN, TESTMAN, MAINMAN};
	}
}
