/*
 * Maps the daily attendance report's columns between Chinese headers and lower-case identifiers.
 * Each struct holds one string constant per column and a Columns array of all 27 names in one
 * fixed order: employee number, sign date and sign count, five in/out punch pairs, four day
 * counts, four hour totals, late and early-departure minutes and counts, one more hour total, and
 * notes. Both arrays follow that order, so position i in one names the same column as position i
 * in the other.
 */
namespace salary.business.bi
{
	/// <summary>
	/// 考勤日度表 - 中文列名
	/// </summary>
	public struct AttDailyReportCnColumn
	{
		/// <summary>
		/// 员工编号
		/// </summary>
		public const string EMP_ID = "工号";
		/// <summary>
		/// 考勤日期
		/// </summary>
		public const string SIGN_DATE = "考勤日期";
		/// <summary>
		/// 打卡次数
		/// </summary>
		public const string SIGN_COUNT = "打卡次数";
		/// <summary>
		/// 上班1
		/// </summary>
		public const string IN1 = "上班1";
		/// <summary>
		/// 下班1
		/// </summary>
		public const string OUT1 = "下班1";
		/// <summary>
		/// 上班2
		/// </summary>
		public const string IN2 = "上班2";
		/// <summary>
		/// 下班2
		/// </summary>
		public const string OUT2 = "下班2";
		/// <summary>
		/// 上班3
		/// </summary>
		public const string IN3 = "上班3";
		/// <summary>
		/// 下班3
		/// </summary>
		public const string OUT3 = "下班3";
		/// <summary>
		/// 上班4
		/// </summary>
		public const string IN4 = "上班4";
		/// <summary>
		/// 下班4
		/// </summary>
		public const string OUT4 = "下班4";
		/// <summary>
		/// 上班5
		/// </summary>
		public const string IN5 = "上班5";
		/// <summary>
		/// 下班5
		/// </summary>
		public const string OUT5 = "下班5";
		/// <summary>
		/// 应出勤天数
		/// </summary>
		public const string PLAN_DAYS = "应出勤天数";
		/// <summary>
		/// 实勤天数
		/// </summary>
		public const string WORK_DAYS = "实勤天数";
		/// <summary>
		/// The header 旷工天数 counts days absent without leave. It is kept apart from LEAVE_DAYS,
		/// whose header 请假天数 counts days of leave taken.
		/// </summary>
		public const string ABSENT_DAYS = "旷工天数";
		public const string LEAVE_DAYS = "请假天数";
		/// <summary>
		/// 工时 is the worked-hours total. The next three constants split overtime hours into
		/// ordinary, Sunday and holiday overtime.
		/// </summary>
		public const string FACT_HRS = "工时";
		public const string OT_HRS = "普通加班时数";
		public const string SUN_HRS = "周日加班时数";
		public const string HD_HRS = "假日加班时数";
		/// <summary>
		/// Late arrival is tracked twice: as minutes (迟到分数) and as a count of occurrences (迟到次数).
		/// </summary>
		public const string LATE_MINS = "迟到分数";
		public const string LATE_COUNT = "迟到次数";
		/// <summary>
		/// Despite the LEAVE prefix, LEAVE_MINS and LEAVE_COUNT head early-departure columns (早退分数,
		/// 早退次数), not leave. LEAVE_DAYS is the only leave column.
		/// </summary>
		public const string LEAVE_MINS = "早退分数";
		public const string LEAVE_COUNT = "早退次数";
		/// <summary>
		/// Its header, 旷工时数, is an hour count of absence without leave, the hourly counterpart of
		/// ABSENT_DAYS.
		/// </summary>
		public const string ONWATCH_HRS = "旷工时数";
		public const string NOTES = "记事";
		/// <summary>
		/// Has 27 entries. EMP_ID is at index 0, the punch pairs fill indexes 3 through 12 (IN1 at
		/// 3, OUT5 at 12), PLAN_DAYS is at 13 and NOTES is last at 26.
		/// </summary>
		public static readonly string[] Columns = new string[]
		{
			AttDailyReportCnColumn.EMP_ID,
			AttDailyReportCnColumn.SIGN_DATE,
			AttDailyReportCnColumn.SIGN_COUNT,
			AttDailyReportCnColumn.IN1,
			AttDailyReportCnColumn.OUT1,
			AttDailyReportCnColumn.IN2,
			AttDailyReportCnColumn.OUT2,
			AttDailyReportCnColumn.IN3,
			AttDailyReportCnColumn.OUT3,
			AttDailyReportCnColumn.IN4,
			AttDailyReportCnColumn.OUT4,
			AttDailyReportCnColumn.IN5,
			AttDailyReportCnColumn.OUT5,
			AttDailyReportCnColumn.PLAN_DAYS,
			AttDailyReportCnColumn.WORK_DAYS,
			AttDailyReportCnColumn.ABSENT_DAYS,
			AttDailyReportCnColumn.LEAVE_DAYS,
			AttDailyReportCnColumn.FACT_HRS,
			AttDailyReportCnColumn.OT_HRS,
			AttDailyReportCnColumn.SUN_HRS,
			AttDailyReportCnColumn.HD_HRS,
			AttDailyReportCnColumn.LATE_MINS,
			AttDailyReportCnColumn.LATE_COUNT,
			AttDailyReportCnColumn.LEAVE_MINS,
			AttDailyReportCnColumn.LEAVE_COUNT,
			AttDailyReportCnColumn.ONWATCH_HRS,
			AttDailyReportCnColumn.NOTES
		};
	}
	/// <summary>
	/// 考勤日度表 - 英文列名
	/// </summary>
	public struct AttDailyReportEnColumn
	{
		/// <summary>
		/// The Chinese header for this column is 工号, the same string AttendanceCnColumn uses for
		/// EMPLOYEENO, so that header alone does not tell which table's identifier is meant.
		/// </summary>
		public const string EMP_ID = "emp_id";
		public const string SIGN_DATE = "sign_date";
		public const string SIGN_COUNT = "sign_count";
		/// <summary>
		/// Punches are stored as five numbered pairs, in1/out1 to in5/out5. A sixth pair would need
		/// a constant in both structs and an entry at the same position in both Columns arrays.
		/// </summary>
		public const string IN1 = "in1";
		public const string OUT1 = "out1";
		public const string IN2 = "in2";
		public const string OUT2 = "out2";
		public const string IN3 = "in3";
		public const string OUT3 = "out3";
		public const string IN4 = "in4";
		public const string OUT4 = "out4";
		public const string IN5 = "in5";
		public const string OUT5 = "out5";
		/// <summary>
		/// plan_days and work_days sit at indexes 13 and 14 of this struct's Columns array.
		/// </summary>
		public const string PLAN_DAYS = "plan_days";
		public const string WORK_DAYS = "work_days";
		public const string ABSENT_DAYS = "absent_days";
		public const string LEAVE_DAYS = "leave_days";
		public const string FACT_HRS = "fact_hrs";
		public const string OT_HRS = "ot_hrs";
		public const string SUN_HRS = "sun_hrs";
		public const string HD_HRS = "hd_hrs";
		public const string LATE_MINS = "late_mins";
		public const string LATE_COUNT = "late_count";
		public const string LEAVE_MINS = "leave_mins";
		public const string LEAVE_COUNT = "leave_count";
		public const string ONWATCH_HRS = "onwatch_hrs";
		public const string NOTES = "notes";
		/// <summary>
		/// Holds the same 27 names in the same order as AttDailyReportCnColumn.Columns. For
		/// example, index 18 pairs ot_hrs with 普通加班时数 and index 23 pairs leave_mins with 早退分数.
		/// </summary>
		public static readonly string[] Columns = new string[]
		{
			AttDailyReportEnColumn.EMP_ID,
			AttDailyReportEnColumn.SIGN_DATE,
			AttDailyReportEnColumn.SIGN_COUNT,
			AttDailyReportEnColumn.IN1,
			AttDailyReportEnColumn.OUT1,
			AttDailyReportEnColumn.IN2,
			AttDailyReportEnColumn.OUT2,
			AttDailyReportEnColumn.IN3,
			AttDailyReportEnColumn.OUT3,
			AttDailyReportEnColumn.IN4,
			AttDailyReportEnColumn.OUT4,
			AttDailyReportEnColumn.IN5,
			AttDailyReportEnColumn.OUT5,
			AttDailyReportEnColumn.PLAN_DAYS,
			AttDailyReportEnColumn.WORK_DAYS,
			AttDailyReportEnColumn.ABSENT_DAYS,
			AttDailyReportEnColumn.LEAVE_DAYS,
			AttDailyReportEnColumn.FACT_HRS,
			AttDailyReportEnColumn.OT_HRS,
			AttDailyReportEnColumn.SUN_HRS,
			AttDailyReportEnColumn.HD_HRS,
			AttDailyReportEnColumn.LATE_MINS,
			AttDailyReportEnColumn.LATE_COUNT,
			AttDailyReportEnColumn.LEAVE_MINS,
			AttDailyReportEnColumn.LEAVE_COUNT,
			AttDailyReportEnColumn.ONWATCH_HRS,
			AttDailyReportEnColumn.NOTES
		};
	}
}
