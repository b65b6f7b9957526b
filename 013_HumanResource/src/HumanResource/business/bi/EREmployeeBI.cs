using rennenex.business.bi;

namespace humanresource.business.bi
{
	#region En,Cn,Column

	/// <summary>
	/// EREmployee业务处理逻辑接口的英文列名
	/// </summary>
	public struct EREmployeeEnColumn
	{
		/// <summary>
		/// emp_id
		/// </summary>
		public const string EMP_ID="emp_id";
		/// <summary>
		/// card_id
		/// </summary>
		public const string CARD_ID="card_id";
		/// <summary>
		/// emp_fname
		/// </summary>
		public const string EMP_FNAME="emp_fname";
		/// <summary>
		/// emp_lname
		/// </summary>
		public const string EMP_LNAME="emp_lname";
		/// <summary>
		/// id_card
		/// </summary>
		public const string ID_CARD="id_card";
		/// <summary>
		/// no_sign
		/// </summary>
		public const string NO_SIGN="no_sign";
		/// <summary>
		/// depart_id
		/// </summary>
		public const string DEPART_ID="depart_id";
		/// <summary>
		/// job_id
		/// </summary>
		public const string JOB_ID="job_id";
		/// <summary>
		/// rule_id
		/// </summary>
		public const string RULE_ID="rule_id";
		/// <summary>
		/// edu_id
		/// </summary>
		public const string EDU_ID="edu_id";
		/// <summary>
		/// native_id
		/// </summary>
		public const string NATIVE_ID="native_id";
		/// <summary>
		/// nation_id
		/// </summary>
		public const string NATION_ID="nation_id";
		/// <summary>
		/// status_id
		/// </summary>
		public const string STATUS_ID="status_id";
		/// <summary>
		/// put_up
		/// </summary>
		public const string PUT_UP="put_up";
		/// <summary>
		/// dorm_id
		/// </summary>
		public const string DORM_ID="dorm_id";
		/// <summary>
		/// bed_id
		/// </summary>
		public const string BED_ID="bed_id";
		/// <summary>
		/// group_id
		/// </summary>
		public const string GROUP_ID="group_id";
		/// <summary>
		/// birth_date
		/// </summary>
		public const string BIRTH_DATE="birth_date";
		/// <summary>
		/// hire_date
		/// </summary>
		public const string HIRE_DATE="hire_date";
		/// <summary>
		/// contract_date
		/// </summary>
		public const string CONTRACT_DATE="contract_date";
		/// <summary>
		/// contract_over_date
		/// </summary>
		public const string CONTRACT_OVER_DATE="contract_over_date";
		/// <summary>
		/// CardBegDate
		/// </summary>
		public const string CARDBEGDATE="CardBegDate";
		/// <summary>
		/// CardEndDate
		/// </summary>
		public const string CARDENDDATE="CardEndDate";
		/// <summary>
		/// leave_date
		/// </summary>
		public const string LEAVE_DATE="leave_date";
		/// <summary>
		/// dimission_type_id
		/// </summary>
		public const string DIMISSION_TYPE_ID="dimission_type_id";
		/// <summary>
		/// sex
		/// </summary>
		public const string SEX="sex";
		/// <summary>
		/// marriage
		/// </summary>
		public const string MARRIAGE="marriage";
		/// <summary>
		/// email
		/// </summary>
		public const string EMAIL="email";
		/// <summary>
		/// phone_code
		/// </summary>
		public const string PHONE_CODE="phone_code";
		/// <summary>
		/// address
		/// </summary>
		public const string ADDRESS="address";
		/// <summary>
		/// post_code
		/// </summary>
		public const string POST_CODE="post_code";
		/// <summary>
		/// link_man
		/// </summary>
		public const string LINK_MAN="link_man";
		/// <summary>
		/// leave_cause
		/// </summary>
		public const string LEAVE_CAUSE="leave_cause";
		/// <summary>
		/// shifts
		/// </summary>
		public const string SHIFTS="shifts";
		/// <summary>
		/// issued
		/// </summary>
		public const string ISSUED="issued";
		/// <summary>
		/// issue_date
		/// </summary>
		public const string ISSUE_DATE="issue_date";
		/// <summary>
		/// icid
		/// </summary>
		public const string ICID="icid";
		/// <summary>
		/// rest_kind
		/// </summary>
		public const string REST_KIND="rest_kind";
		/// <summary>
		/// rest_days
		/// </summary>
		public const string REST_DAYS="rest_days";
		/// <summary>
		/// worktime_kind
		/// </summary>
		public const string WORKTIME_KIND="worktime_kind";
		/// <summary>
		/// shift_id
		/// </summary>
		public const string SHIFT_ID="shift_id";
		/// <summary>
		/// work_hrs
		/// </summary>
		public const string WORK_HRS="work_hrs";
		/// <summary>
		/// CardKind
		/// </summary>
		public const string CARDKIND="CardKind";
		/// <summary>
		/// card_balance
		/// </summary>
		public const string CARD_BALANCE="card_balance";
		/// <summary>
		/// card_times
		/// </summary>
		public const string CARD_TIMES="card_times";
		/// <summary>
		/// charge_money
		/// </summary>
		public const string CHARGE_MONEY="charge_money";
		/// <summary>
		/// charge_date
		/// </summary>
		public const string CHARGE_DATE="charge_date";
		/// <summary>
		/// last_date
		/// </summary>
		public const string LAST_DATE="last_date";
		/// <summary>
		/// last_balance
		/// </summary>
		public const string LAST_BALANCE="last_balance";
		/// <summary>
		/// over_pwd
		/// </summary>
		public const string OVER_PWD="over_pwd";
		/// <summary>
		/// access_level
		/// </summary>
		public const string ACCESS_LEVEL="access_level";
		/// <summary>
		/// access_pwd
		/// </summary>
		public const string ACCESS_PWD="access_pwd";
		/// <summary>
		/// card_sn
		/// </summary>
		public const string CARD_SN="card_sn";
		/// <summary>
		/// card_sequ
		/// </summary>
		public const string CARD_SEQU="card_sequ";
		/// <summary>
		/// meal_order
		/// </summary>
		public const string MEAL_ORDER="meal_order";
		/// <summary>
		/// meal_money
		/// </summary>
		public const string MEAL_MONEY="meal_money";
		/// <summary>
		/// meal_times
		/// </summary>
		public const string MEAL_TIMES="meal_times";
		/// <summary>
		/// day_times
		/// </summary>
		public const string DAY_TIMES="day_times";
		/// <summary>
		/// day_money
		/// </summary>
		public const string DAY_MONEY="day_money";
		/// <summary>
		/// is_black
		/// </summary>
		public const string IS_BLACK="is_black";
		/// <summary>
		/// is_white
		/// </summary>
		public const string IS_WHITE="is_white";
		/// <summary>
		/// balance_time
		/// </summary>
		public const string BALANCE_TIME="balance_time";
		/// <summary>
		/// day_consume
		/// </summary>
		public const string DAY_CONSUME="day_consume";
		/// <summary>
		/// pre_balance
		/// </summary>
		public const string PRE_BALANCE="pre_balance";
		/// <summary>
		/// pre_sequ
		/// </summary>
		public const string PRE_SEQU="pre_sequ";
		/// <summary>
		/// photo
		/// </summary>
		public const string PHOTO="photo";
		/// <summary>
		/// remark
		/// </summary>
		public const string REMARK="remark";
		/// <summary>
		/// DayMaxMoney
		/// </summary>
		public const string DAYMAXMONEY="DayMaxMoney";
		/// <summary>
		/// DayTime
		/// </summary>
		public const string DAYTIME="DayTime";
		/// <summary>
		/// TimeMaxMoney
		/// </summary>
		public const string TIMEMAXMONEY="TimeMaxMoney";
		/// <summary>
		/// DayTotalMoney
		/// </summary>
		public const string DAYTOTALMONEY="DayTotalMoney";
		/// <summary>
		/// DayTotalTime
		/// </summary>
		public const string DAYTOTALTIME="DayTotalTime";
		/// <summary>
		/// isOver_time
		/// </summary>
		public const string ISOVER_TIME="isOver_time";

		/// <summary>
		/// EREmployee 表全部列名
		/// </summary>
		public static readonly string[] Columns = new string[]{
															EMP_ID,
															CARD_ID,
															EMP_FNAME,
															EMP_LNAME,
															ID_CARD,
															NO_SIGN,
															DEPART_ID,
															JOB_ID,
															RULE_ID,
															EDU_ID,
															NATIVE_ID,
															NATION_ID,
															STATUS_ID,
															PUT_UP,
															DORM_ID,
															BED_ID,
															GROUP_ID,
															BIRTH_DATE,
															HIRE_DATE,
															CONTRACT_DATE,
															CONTRACT_OVER_DATE,
															CARDBEGDATE,
															CARDENDDATE,
															LEAVE_DATE,
															DIMISSION_TYPE_ID,
															SEX,
															MARRIAGE,
															EMAIL,
															PHONE_CODE,
															ADDRESS,
															POST_CODE,
															LINK_MAN,
															LEAVE_CAUSE,
															SHIFTS,
															ISSUED,
															ISSUE_DATE,
															ICID,
															REST_KIND,
															REST_DAYS,
															WORKTIME_KIND,
															SHIFT_ID,
															WORK_HRS,
															CARDKIND,
															CARD_BALANCE,
															CARD_TIMES,
															CHARGE_MONEY,
															CHARGE_DATE,
															LAST_DATE,
															LAST_BALANCE,
															OVER_PWD,
															ACCESS_LEVEL,
															ACCESS_PWD,
															CARD_SN,
															CARD_SEQU,
															MEAL_ORDER,
															MEAL_MONEY,
															MEAL_TIMES,
															DAY_TIMES,
															DAY_MONEY,
															IS_BLACK,
															IS_WHITE,
															BALANCE_TIME,
															DAY_CONSUME,
															PRE_BALANCE,
															PRE_SEQU,
															PHOTO,
															REMARK,
															DAYMAXMONEY,
															DAYTIME,
															TIMEMAXMONEY,
															DAYTOTALMONEY,
															DAYTOTALTIME,
															ISOVER_TIME
														}; 
	}

	/// <summary>
	/// EREmployee业务处理逻辑接口的中文列名
	/// </summary>
	public struct EREmployeeCnColumn
	{
		/// <summary>
		/// emp_id
		/// </summary>
		public const string EMP_ID="emp_id";
		/// <summary>
		/// card_id
		/// </summary>
		public const string CARD_ID="card_id";
		/// <summary>
		/// emp_fname
		/// </summary>
		public const string EMP_FNAME="emp_fname";
		/// <summary>
		/// emp_lname
		/// </summary>
		public const string EMP_LNAME="emp_lname";
		/// <summary>
		/// id_card
		/// </summary>
		public const string ID_CARD="id_card";
		/// <summary>
		/// no_sign
		/// </summary>
		public const string NO_SIGN="no_sign";
		/// <summary>
		/// depart_id
		/// </summary>
		public const string DEPART_ID="depart_id";
		/// <summary>
		/// job_id
		/// </summary>
		public const string JOB_ID="job_id";
		/// <summary>
		/// rule_id
		/// </summary>
		public const string RULE_ID="rule_id";
		/// <summary>
		/// edu_id
		/// </summary>
		public const string EDU_ID="edu_id";
		/// <summary>
		/// native_id
		/// </summary>
		public const string NATIVE_ID="native_id";
		/// <summary>
		/// nation_id
		/// </summary>
		public const string NATION_ID="nation_id";
		/// <summary>
		/// status_id
		/// </summary>
		public const string STATUS_ID="status_id";
		/// <summary>
		/// put_up
		/// </summary>
		public const string PUT_UP="put_up";
		/// <summary>
		/// dorm_id
		/// </summary>
		public const string DORM_ID="dorm_id";
		/// <summary>
		/// bed_id
		/// </summary>
		public const string BED_ID="bed_id";
		/// <summary>
		/// group_id
		/// </summary>
		public const string GROUP_ID="group_id";
		/// <summary>
		/// birth_date
		/// </summary>
		public const string BIRTH_DATE="birth_date";
		/// <summary>
		/// hire_date
		/// </summary>
		public const string HIRE_DATE="hire_date";
		/// <summary>
		/// contract_date
		/// </summary>
		public const string CONTRACT_DATE="contract_date";
		/// <summary>
		/// contract_over_date
		/// </summary>
		public const string CONTRACT_OVER_DATE="contract_over_date";
		/// <summary>
		/// CardBegDate
		/// </summary>
		public const string CARDBEGDATE="CardBegDate";
		/// <summary>
		/// CardEndDate
		/// </summary>
		public const string CARDENDDATE="CardEndDate";
		/// <summary>
		/// leave_date
		/// </summary>
		public const string LEAVE_DATE="leave_date";
		/// <summary>
		/// dimission_type_id
		/// </summary>
		public const string DIMISSION_TYPE_ID="dimission_type_id";
		/// <summary>
		/// sex
		/// </summary>
		public const string SEX="sex";
		/// <summary>
		/// marriage
		/// </summary>
		public const string MARRIAGE="marriage";
		/// <summary>
		/// email
		/// </summary>
		public const string EMAIL="email";
		/// <summary>
		/// phone_code
		/// </summary>
		public const string PHONE_CODE="phone_code";
		/// <summary>
		/// address
		/// </summary>
		public const string ADDRESS="address";
		/// <summary>
		/// post_code
		/// </summary>
		public const string POST_CODE="post_code";
		/// <summary>
		/// link_man
		/// </summary>
		public const string LINK_MAN="link_man";
		/// <summary>
		/// leave_cause
		/// </summary>
		public const string LEAVE_CAUSE="leave_cause";
		/// <summary>
		/// shifts
		/// </summary>
		public const string SHIFTS="shifts";
		/// <summary>
		/// issued
		/// </summary>
		public const string ISSUED="issued";
		/// <summary>
		/// issue_date
		/// </summary>
		public const string ISSUE_DATE="issue_date";
		/// <summary>
		/// icid
		/// </summary>
		public const string ICID="icid";
		/// <summary>
		/// rest_kind
		/// </summary>
		public const string REST_KIND="rest_kind";
		/// <summary>
		/// rest_days
		/// </summary>
		public const string REST_DAYS="rest_days";
		/// <summary>
		/// worktime_kind
		/// </summary>
		public const string WORKTIME_KIND="worktime_kind";
		/// <summary>
		/// shift_id
		/// </summary>
		public const string SHIFT_ID="shift_id";
		/// <summary>
		/// work_hrs
		/// </summary>
		public const string WORK_HRS="work_hrs";
		/// <summary>
		/// CardKind
		/// </summary>
		public const string CARDKIND="CardKind";
		/// <summary>
		/// card_balance
		/// </summary>
		public const string CARD_BALANCE="card_balance";
		/// <summary>
		/// card_times
		/// </summary>
		public const string CARD_TIMES="card_times";
		/// <summary>
		/// charge_money
		/// </summary>
		public const string CHARGE_MONEY="charge_money";
		/// <summary>
		/// charge_date
		/// </summary>
		public const string CHARGE_DATE="charge_date";
		/// <summary>
		/// last_date
		/// </summary>
		public const string LAST_DATE="last_date";
		/// <summary>
		/// last_balance
		/// </summary>
		public const string LAST_BALANCE="last_balance";
		/// <summary>
		/// over_pwd
		/// </summary>
		public const string OVER_PWD="over_pwd";
		/// <summary>
		/// access_level
		/// </summary>
		public const string ACCESS_LEVEL="access_level";
		/// <summary>
		/// access_pwd
		/// </summary>
		public const string ACCESS_PWD="access_pwd";
		/// <summary>
		/// card_sn
		/// </summary>
		public const string CARD_SN="card_sn";
		/// <summary>
		/// card_sequ
		/// </summary>
		public const string CARD_SEQU="card_sequ";
		/// <summary>
		/// meal_order
		/// </summary>
		public const string MEAL_ORDER="meal_order";
		/// <summary>
		/// meal_money
		/// </summary>
		public const string MEAL_MONEY="meal_money";
		/// <summary>
		/// meal_times
		/// </summary>
		public const string MEAL_TIMES="meal_times";
		/// <summary>
		/// day_times
		/// </summary>
		public const string DAY_TIMES="day_times";
		/// <summary>
		/// day_money
		/// </summary>
		public const string DAY_MONEY="day_money";
		/// <summary>
		/// is_black
		/// </summary>
		public const string IS_BLACK="is_black";
		/// <summary>
		/// is_white
		/// </summary>
		public const string IS_WHITE="is_white";
		/// <summary>
		/// balance_time
		/// </summary>
		public const string BALANCE_TIME="balance_time";
		/// <summary>
		/// day_consume
		/// </summary>
		public const string DAY_CONSUME="day_consume";
		/// <summary>
		/// pre_balance
		/// </summary>
		public const string PRE_BALANCE="pre_balance";
		/// <summary>
		/// pre_sequ
		/// </summary>
		public const string PRE_SEQU="pre_sequ";
		/// <summary>
		/// photo
		/// </summary>
		public const string PHOTO="photo";
		/// <summary>
		/// remark
		/// </summary>
		public const string REMARK="remark";
		/// <summary>
		/// DayMaxMoney
		/// </summary>
		public const string DAYMAXMONEY="DayMaxMoney";
		/// <summary>
		/// DayTime
		/// </summary>
		public const string DAYTIME="DayTime";
		/// <summary>
		/// TimeMaxMoney
		/// </summary>
		public const string TIMEMAXMONEY="TimeMaxMoney";
		/// <summary>
		/// DayTotalMoney
		/// </summary>
		public const string DAYTOTALMONEY="DayTotalMoney";
		/// <summary>
		/// DayTotalTime
		/// </summary>
		public const string DAYTOTALTIME="DayTotalTime";
		/// <summary>
		/// isOver_time
		/// </summary>
		public const string ISOVER_TIME="isOver_time";

		/// <summary>
		/// EREmployee 表全部列名
		/// </summary>
		public static readonly string[] Columns = new string[]{
															EMP_ID,
															CARD_ID,
															EMP_FNAME,
															EMP_LNAME,
															ID_CARD,
															NO_SIGN,
															DEPART_ID,
															JOB_ID,
															RULE_ID,
															EDU_ID,
															NATIVE_ID,
															NATION_ID,
															STATUS_ID,
															PUT_UP,
															DORM_ID,
															BED_ID,
															GROUP_ID,
															BIRTH_DATE,
															HIRE_DATE,
															CONTRACT_DATE,
															CONTRACT_OVER_DATE,
															CARDBEGDATE,
															CARDENDDATE,
															LEAVE_DATE,
															DIMISSION_TYPE_ID,
															SEX,
															MARRIAGE,
															EMAIL,
															PHONE_CODE,
															ADDRESS,
															POST_CODE,
															LINK_MAN,
															LEAVE_CAUSE,
															SHIFTS,
															ISSUED,
															ISSUE_DATE,
															ICID,
															REST_KIND,
															REST_DAYS,
															WORKTIME_KIND,
															SHIFT_ID,
															WORK_HRS,
															CARDKIND,
															CARD_BALANCE,
															CARD_TIMES,
															CHARGE_MONEY,
															CHARGE_DATE,
															LAST_DATE,
															LAST_BALANCE,
															OVER_PWD,
															ACCESS_LEVEL,
															ACCESS_PWD,
															CARD_SN,
															CARD_SEQU,
															MEAL_ORDER,
															MEAL_MONEY,
															MEAL_TIMES,
															DAY_TIMES,
															DAY_MONEY,
															IS_BLACK,
															IS_WHITE,
															BALANCE_TIME,
															DAY_CONSUME,
															PRE_BALANCE,
															PRE_SEQU,
															PHOTO,
															REMARK,
															DAYMAXMONEY,
															DAYTIME,
															TIMEMAXMONEY,
															DAYTOTALMONEY,
															DAYTOTALTIME,
															ISOVER_TIME
														}; 
	}
	#endregion

	/// <summary>
	/// EREmployee 业务处理逻辑接口
	/// </summary>
	public interface EREmployeeBI : DefaultEREmployeeBI
	{
		/// <summary>
		/// Moves from the first department id to the second, so swapping the arguments reverses the
		/// move. The bool result is the only success signal the interface gives, so callers should
		/// check it.
		/// </summary>
		bool ChangeDeptID(string srcDeptID,string destDeptID);
	}
}
