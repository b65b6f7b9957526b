/*
 * Exposes an employee row with underscore-style names, covering card and identity fields,
 * department, job, dormitory and bed ids, dates, contact details and leave data. Every value is a
 * string, so dates such as HIRE_DATE or LEAVE_DATE and flags such as ISWAIT must be converted by
 * callers before use.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// SyrarelEmployee 表的列属性和基本操作
	/// </summary>
	public interface DefaultSyrarelEmployeeBI : BusinessInterface
	{
		string EMP_ID {get; set;}
		string CARD_ID {get; set;}
		string EMP_FNAME {get; set;}
		string KIND {get; set;}
		string ID_CARD {get; set;}
		string NO_SIGN {get; set;}
		/// <summary>
		/// DEPART_ID has the same name as the key on the SyrarelDeparts interface, so rows can be
		/// matched to a department by that name.
		/// </summary>
		string DEPART_ID {get; set;}
		string JOB_ID {get; set;}
		string RULE_ID {get; set;}
		string EDU_ID {get; set;}
		string NATIVE_ID {get; set;}
		string NATION_ID {get; set;}
		string STATUS_ID {get; set;}
		string PUT_UP {get; set;}
		string DORM_ID {get; set;}
		string BED_ID {get; set;}
		string GROUP_ID {get; set;}
		string BIRTH_DATE {get; set;}
		string HIRE_DATE {get; set;}
		string CARDBEG_DATE {get; set;}
		string CARDEND_DATE {get; set;}
		string LEAVE_DATE {get; set;}
		string JOIN_DATE {get; set;}
		string TEMP_MONTH {get; set;}
		string ISWAIT {get; set;}
		string DIMISSION_TYPE_ID {get; set;}
		string SEX {get; set;}
		string MARRIAGE {get; set;}
		string EMAIL {get; set;}
		string PHONE_CODE {get; set;}
		string ADDRESS {get; set;}
		string POST_CODE {get; set;}
		string HANDER_CODE {get; set;}
		string HTTP_ADDRESS {get; set;}
		string LINK_MAN {get; set;}
		string LEAVE_CAUSE {get; set;}
		string SHIFTS {get; set;}
		string ISSUED {get; set;}
		string ISSUE_DATE {get; set;}
		string ACCESS_LEVEL {get; set;}
		string ACCESS_PWD {get; set;}
		string FORCE_PWD {get; set;}
		string CARD_SN {get; set;}
		string PHOTO {get; set;}
		string ISPATROL {get; set;}
		string DOOR_CARD {get; set;}
		string OP_DATE {get; set;}
		string OP_USER {get; set;}
		string RETURNCARD_ID {get; set;}
		string RETURNCARD_DATE {get; set;}
		string LEAVE_TEXT {get; set;}
		/// <summary>
		/// DEF0 to DEF9 are ten further string properties whose meaning this interface does not
		/// fix.
		/// </summary>
		string DEF0 {get; set;}
		string DEF1 {get; set;}
		string DEF2 {get; set;}
		string DEF3 {get; set;}
		string DEF4 {get; set;}
		string DEF5 {get; set;}
		string DEF6 {get; set;}
		string DEF7 {get; set;}
		string DEF8 {get; set;}
		string DEF9 {get; set;}
		string REMARK {get; set;}
		string IDENCOMPANY {get; set;}
	}
}
