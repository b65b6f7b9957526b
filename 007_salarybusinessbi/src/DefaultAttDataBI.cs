/*
 * Exposes every t_attdata column as a read-write string property, so counts, days and times all
 * arrive as text the caller must parse.
 */
using rennenex.business;

namespace salary.business.bi
{
	/// <summary>
	/// t_attdata表的字段
	/// </summary>
	public interface DefaultAttDataBI : BusinessInterface
	{
		string ATTDATAID {get; set;}
		string EMP_ID {get; set;}
		string SIGN_DATE {get; set;}
		string SIGN_COUNT {get; set;}
		/// <summary>
		/// There are five IN/OUT pairs numbered 1 to 5, each a separate property rather than an
		/// array element.
		/// </summary>
		string IN1 {get; set;}
		string OUT1 {get; set;}
		string IN2 {get; set;}
		string OUT2 {get; set;}
		string IN3 {get; set;}
		string OUT3 {get; set;}
		string IN4 {get; set;}
		string OUT4 {get; set;}
		string IN5 {get; set;}
		string OUT5 {get; set;}
		string PLAN_DAYS {get; set;}
		string WORK_DAYS {get; set;}
		string ABSENT_DAYS {get; set;}
		string LEAVE_DAYS {get; set;}
		string FACT_HRS {get; set;}
		string OT_HRS {get; set;}
		string SUN_HRS {get; set;}
		string HD_HRS {get; set;}
		string LATE_MINS {get; set;}
		string LATE_COUNT {get; set;}
		string LEAVE_MINS {get; set;}
		string LEAVE_COUNT {get; set;}
		string ONWATCH_HRS {get; set;}
		string NOTES {get; set;}
	}
}
