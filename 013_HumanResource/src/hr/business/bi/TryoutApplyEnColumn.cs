/*
 * Holds the lowercase column names of t_tryoutapply as constants. A Columns array lists all twelve
 * in declaration order.
 */
namespace hr.business.bi
{
	/// <summary>
	/// t_tryoutapply 表的英文列名
	/// </summary>
	public struct TryoutApplyEnColumn
	{
		public const string TRYOUTAPPLYID = "tryoutapplyid";
		public const string EMPRECRUITID = "emprecruitid";
		public const string DEPTPOSITIONID = "deptpositionid";
		public const string BASESALARY = "basesalary";
		public const string BASESALARYFACTOR = "basesalaryfactor";
		public const string POSITIONPAY = "positionpay";
		public const string POSITIONPAYFACTOR = "positionpayfactor";
		public const string STARTDATE = "startdate";
		public const string ENDDATE = "enddate";
		public const string STATUS = "status";
		public const string DESCRIPTION = "description";
		public const string ISNEEDBED = "isneedbed";

		/// <summary>
		/// The order matches the DefaultTryoutApplyBI properties, so index i names the column
		/// behind the i-th property, from tryoutapplyid at 0 to isneedbed at 11.
		/// </summary>
		public static readonly string[] Columns = new string[]{TRYOUTAPPLYID, EMPRECRUITID, DEPTPOSITIONID, BASESALARY, BASESALARYFACTOR, POSITIONPAY, POSITIONPAYFACTOR, STARTDATE, ENDDATE, STATUS, DESCRIPTION, ISNEEDBED};
	}
}
