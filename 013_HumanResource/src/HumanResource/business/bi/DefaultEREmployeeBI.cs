/*
 * Declares the EREmployee columns as string get/set properties over BusinessInterface. They cover
 * identity and department data, dormitory and bed ids, contract and card dates, and a long run of
 * card balance, charge, meal and daily consumption fields. Every value, including balances, money
 * amounts and counts, is typed as string, so any arithmetic needs parsing and formatting around
 * these properties. Ids such as DEPART_ID and EMP_ID use underscore naming, unlike the EMPLOYEEID
 * style of DefaultEmployeeBI.
 */
using rennenex.business;

namespace humanresource.business.bi
{
	/// <summary>
	/// EREmployee 表的列属性和基本操作
	/// </summary>
	public interface DefaultEREmployeeBI : BusinessInterface
	{
		string EMP_ID {get; set;}
		string CARD_ID {get; set;}
		string EMP_FNAME {get; set;}
		string EMP_LNAME {get; set;}
		string ID_CARD {get; set;}
		string NO_SIGN {get; set;}
		string DEPART_ID {get; set;}
		string JOB_ID {get; set;}
		string RULE_ID {get; set;}
		string EDU_ID {get; set;}
		string NATIVE_ID {get; set;}
		string NATION_ID {get; set;}
		string STATUS_ID {get; set;}
		string PUT_UP {get; set;}
		/// <summary>
		/// DORM_ID and BED_ID hold the lodging link here, while DefaultBedBI and DefaultLodgingBI
		/// expose it as BEDID.
		/// </summary>
		string DORM_ID {get; set;}
		string BED_ID {get; set;}
		string GROUP_ID {get; set;}
		string BIRTH_DATE {get; set;}
		string HIRE_DATE {get; set;}
		string CONTRACT_DATE {get; set;}
		string CONTRACT_OVER_DATE {get; set;}
		string CARDBEGDATE {get; set;}
		string CARDENDDATE {get; set;}
		string LEAVE_DATE {get; set;}
		string DIMISSION_TYPE_ID {get; set;}
		string SEX {get; set;}
		string MARRIAGE {get; set;}
		string EMAIL {get; set;}
		string PHONE_CODE {get; set;}
		string ADDRESS {get; set;}
		string POST_CODE {get; set;}
		string LINK_MAN {get; set;}
		string LEAVE_CAUSE {get; set;}
		string SHIFTS {get; set;}
		string ISSUED {get; set;}
		string ISSUE_DATE {get; set;}
		string ICID {get; set;}
		string REST_KIND {get; set;}
		string REST_DAYS {get; set;}
		string WORKTIME_KIND {get; set;}
		string SHIFT_ID {get; set;}
		string WORK_HRS {get; set;}
		string CARDKIND {get; set;}
		/// <summary>
		/// From here to ISOVER_TIME the properties hold card balances, charges, meal and daily
		/// totals and limits. Each is a string like the rest.
		/// </summary>
		string CARD_BALANCE {get; set;}
		string CARD_TIMES {get; set;}
		string CHARGE_MONEY {get; set;}
		string CHARGE_DATE {get; set;}
		string LAST_DATE {get; set;}
		string LAST_BALANCE {get; set;}
		string OVER_PWD {get; set;}
		string ACCESS_LEVEL {get; set;}
		string ACCESS_PWD {get; set;}
		string CARD_SN {get; set;}
		string CARD_SEQU {get; set;}
		string MEAL_ORDER {get; set;}
		string MEAL_MONEY {get; set;}
		string MEAL_TIMES {get; set;}
		string DAY_TIMES {get; set;}
		string DAY_MONEY {get; set;}
		string IS_BLACK {get; set;}
		string IS_WHITE {get; set;}
		string BALANCE_TIME {get; set;}
		string DAY_CONSUME {get; set;}
		string PRE_BALANCE {get; set;}
		string PRE_SEQU {get; set;}
		string PHOTO {get; set;}
		string REMARK {get; set;}
		string DAYMAXMONEY {get; set;}
		string DAYTIME {get; set;}
		string TIMEMAXMONEY {get; set;}
		string DAYTOTALMONEY {get; set;}
		string DAYTOTALTIME {get; set;}
		string ISOVER_TIME {get; set;}
	}
}
