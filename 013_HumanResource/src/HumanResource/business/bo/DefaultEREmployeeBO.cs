/*
 * Maps rows of the employee table to a business object whose 73 string properties mirror the
 * table's columns, and builds SQL text for reading, counting, inserting, updating and deleting
 * those rows through BusinessParams.EastRiverDBAccess. Single-record work runs through the
 * properties: Retrieve fills them from the row whose emp_id equals EMP_ID, and Update either
 * rewrites that row or, for a blank key, hands off to Insert. Batch work runs through a DataView:
 * UpdateRows replays modified, added and deleted rows inside one transaction, and InsertRows
 * inserts every visible row. Keys come from NewID, which hands out a one-shot pending value or
 * asks the database for a fresh one. Failures never propagate to callers; they go through
 * ProcessException to the FireBusinessError event and show up only as a false, -1 or null result.
 */
using System;
using System.Data;
using System.Collections;
using rennenex.util;
using rennenex.business.common;
using rennenex.business;
using humanresource.business.bi;

namespace humanresource.business.bo {
	using static humanresource.business.ABusinessParams;
    /// <summary>
    /// Each instance keeps mutable state that its methods read and overwrite: the column
    /// properties, the pending newid and the caption flag. For example, UpdateRows moves IDValue to
    /// each deleted row's key as it goes, and Insert replaces EMP_ID with a generated key. After a
    /// call, the object's properties reflect those side effects rather than what the caller last
    /// set.
    /// </summary>
    public class DefaultEREmployeeBO : DefaultEREmployeeBI, BusinessInterface, BaseBI {
        /// <summary>
        /// Every column is held as a string. For Update and Insert, null means "leave this column
        /// out of the statement"; several columns are also left out when their value is empty or
        /// only whitespace.
        /// </summary>
        private string emp_id;
        private string card_id;
        private string emp_fname;
        private string emp_lname;
        private string id_card;
        private string no_sign;
        private string depart_id;
        private string job_id;
        private string rule_id;
        private string edu_id;
        private string native_id;
        private string nation_id;
        private string status_id;
        private string put_up;
        private string dorm_id;
        private string bed_id;
        private string group_id;
        private string birth_date;
        private string hire_date;
        private string contract_date;
        private string contract_over_date;
        private string cardbegdate;
        private string cardenddate;
        private string leave_date;
        private string dimission_type_id;
        private string sex;
        private string marriage;
        private string email;
        private string phone_code;
        private string address;
        private string post_code;
        private string link_man;
        private string leave_cause;
        private string shifts;
        private string issued;
        private string issue_date;
        private string icid;
        private string rest_kind;
        private string rest_days;
        private string worktime_kind;
        private string shift_id;
        private string work_hrs;
        private string cardkind;
        private string card_balance;
        private string card_times;
        private string charge_money;
        private string charge_date;
        private string last_date;
        private string last_balance;
        private string over_pwd;
        private string access_level;
        private string access_pwd;
        private string card_sn;
        private string card_sequ;
        private string meal_order;
        private string meal_money;
        private string meal_times;
        private string day_times;
        private string day_money;
        private string is_black;
        private string is_white;
        private string balance_time;
        private string day_consume;
        private string pre_balance;
        private string pre_sequ;
        private string photo;
        private string remark;
        private string daymaxmoney;
        private string daytime;
        private string timemaxmoney;
        private string daytotalmoney;
        private string daytotaltime;
        private string isover_time;
        /// <summary>
        /// Pending key handed out once by NewID or consumed by Update as the replacement emp_id.
        /// Null means no key is pending.
        /// </summary>
        private string newid;

        /// <summary>
        /// Raised by ProcessException with the operation description and the exception message. Any
        /// number of extra handlers may subscribe.
        /// </summary>
        public event BusinessErrorEventHandler FireBusinessError;
        /// <summary>
        /// Backing flag for IsShowChineseColumnName. It starts as true, so QueryByCondition runs
        /// its caption loop unless a caller turns it off.
        /// </summary>
        private bool bChinese = true;
        /// <summary>
        /// Subscribing the built-in logger here means FireBusinessError always has at least one
        /// handler. Invoking a C# event that has no subscribers throws NullReferenceException, so
        /// removing this line would make every reported failure throw from inside a catch block.
        /// </summary>
        public DefaultEREmployeeBO() {
            //添加内置错误处理调用
            this.FireBusinessError += new BusinessErrorEventHandler(this.OnFireBusinessError);
        }

        /// <summary>
        /// Single exit point for errors in every data method. The methods catch the exception
        /// themselves and call this with a short operation text, so callers only ever see the
        /// boolean, -1 or null result plus whatever the handlers do.
        /// </summary>
        protected void ProcessException(string strOperateInfo,string strErrMsg) {
            this.FireBusinessError(this, new BusinessErrorEventArgs(strErrMsg, strOperateInfo));
        }

         /// <summary>
         /// Built-in handler attached in the constructor. It forwards only ErrMsg to Log.AddLog, so
         /// the operation text passed to ProcessException does not reach that log through this
         /// handler.
         /// </summary>
         protected void OnFireBusinessError(object sender, BusinessErrorEventArgs e) {
            //写入日志
            Log.AddLog(e.ErrMsg);
        }

        #region 属性
        /// <summary>
        /// 员工ID
        /// </summary>
        public string EMP_ID {
            // emp_id is the key every single-row statement filters on. Update treats a null or
            // whitespace-only value here as a request to insert, and Insert always overwrites this
            // property with a value from NewID before building its statement.
            get {
                return emp_id;
            }
            set {
                emp_id = value;
            }
        }

        /// <summary>
        /// 卡号
        /// </summary>
        public string CARD_ID {
            get {
                return card_id;
            }
            set {
                card_id = value;
            }
        }

        /// <summary>
        /// 名
        /// </summary>
        public string EMP_FNAME {
            get {
                return emp_fname;
            }
            set {
                emp_fname = value;
            }
        }

        /// <summary>
        /// 姓
        /// </summary>
        public string EMP_LNAME {
            get {
                return emp_lname;
            }
            set {
                emp_lname = value;
            }
        }

        /// <summary>
        /// 身份证号
        /// </summary>
        public string ID_CARD {
            get {
                return id_card;
            }
            set {
                id_card = value;
            }
        }

        /// <summary>
        /// 人工卡序列号
        /// </summary>
        public string NO_SIGN {
            // Update and Insert write no_sign as a bare literal rather than a quoted string, so a
            // non-blank value must already be valid SQL for a numeric column. A null, empty or
            // whitespace value leaves the column out of the statement.
            get {
                return no_sign;
            }
            set {
                no_sign = value;
            }
        }

        /// <summary>
        /// 部门ID
        /// </summary>
        public string DEPART_ID {
            get {
                return depart_id;
            }
            set {
                depart_id = value;
            }
        }

        /// <summary>
        /// 岗位ID
        /// </summary>
        public string JOB_ID {
            get {
                return job_id;
            }
            set {
                job_id = value;
            }
        }

        /// <summary>
        /// 规则ID
        /// </summary>
        public string RULE_ID {
            get {
                return rule_id;
            }
            set {
                rule_id = value;
            }
        }

        /// <summary>
        /// 学历ID
        /// </summary>
        public string EDU_ID {
            get {
                return edu_id;
            }
            set {
                edu_id = value;
            }
        }

        /// <summary>
        /// 籍贯
        /// </summary>
        public string NATIVE_ID {
            get {
                return native_id;
            }
            set {
                native_id = value;
            }
        }

        /// <summary>
        /// 民族名称
        /// </summary>
        public string NATION_ID {
            get {
                return nation_id;
            }
            set {
                nation_id = value;
            }
        }

        /// <summary>
        /// 在职情况
        /// </summary>
        public string STATUS_ID {
            get {
                return status_id;
            }
            set {
                status_id = value;
            }
        }

        /// <summary>
        /// 转正标志
        /// </summary>
        public string PUT_UP {
            get {
                return put_up;
            }
            set {
                put_up = value;
            }
        }

        /// <summary>
        /// 楼宇ID
        /// </summary>
        public string DORM_ID {
            get {
                return dorm_id;
            }
            set {
                dorm_id = value;
            }
        }

        /// <summary>
        /// 房间号
        /// </summary>
        public string BED_ID {
            get {
                return bed_id;
            }
            set {
                bed_id = value;
            }
        }

        /// <summary>
        /// 所属小组
        /// </summary>
        public string GROUP_ID {
            get {
                return group_id;
            }
            set {
                group_id = value;
            }
        }

        /// <summary>
        /// 出生日期
        /// </summary>
        public string BIRTH_DATE {
            // Blank (null, empty or whitespace) dates are left out of Update and Insert, so
            // setting this to "" does not clear a stored birth_date. Non-blank values are quoted
            // after passing through StringConvert.ToSqlString.
            get {
                return birth_date;
            }
            set {
                birth_date = value;
            }
        }

        /// <summary>
        /// 聘用日期
        /// </summary>
        public string HIRE_DATE {
            get {
                return hire_date;
            }
            set {
                hire_date = value;
            }
        }

        /// <summary>
        /// 合同起始
        /// </summary>
        public string CONTRACT_DATE {
            get {
                return contract_date;
            }
            set {
                contract_date = value;
            }
        }

        /// <summary>
        /// 合同终止
        /// </summary>
        public string CONTRACT_OVER_DATE {
            get {
                return contract_over_date;
            }
            set {
                contract_over_date = value;
            }
        }

        /// <summary>
        /// 卡起始日期
        /// </summary>
        public string CARDBEGDATE {
            get {
                return cardbegdate;
            }
            set {
                cardbegdate = value;
            }
        }

        /// <summary>
        /// 卡截止日期
        /// </summary>
        public string CARDENDDATE {
            get {
                return cardenddate;
            }
            set {
                cardenddate = value;
            }
        }

        /// <summary>
        /// 离开日期
        /// </summary>
        public string LEAVE_DATE {
            get {
                return leave_date;
            }
            set {
                leave_date = value;
            }
        }

        /// <summary>
        /// 离开原因
        /// </summary>
        public string DIMISSION_TYPE_ID {
            get {
                return dimission_type_id;
            }
            set {
                dimission_type_id = value;
            }
        }

        /// <summary>
        /// 性别
        /// </summary>
        public string SEX {
            get {
                return sex;
            }
            set {
                sex = value;
            }
        }

        /// <summary>
        /// 婚姻状况
        /// </summary>
        public string MARRIAGE {
            get {
                return marriage;
            }
            set {
                marriage = value;
            }
        }

        /// <summary>
        /// 电子邮件
        /// </summary>
        public string EMAIL {
            // Only a null email is left out of the SQL. An empty string is written as '' by both
            // Update and Insert, so after Retrieve turns a DBNull email into "", a later Update
            // stores an empty string in that column.
            get {
                return email;
            }
            set {
                email = value;
            }
        }

        /// <summary>
        /// 电话
        /// </summary>
        public string PHONE_CODE {
            get {
                return phone_code;
            }
            set {
                phone_code = value;
            }
        }

        /// <summary>
        /// 住址
        /// </summary>
        public string ADDRESS {
            get {
                return address;
            }
            set {
                address = value;
            }
        }

        /// <summary>
        /// 邮政编码
        /// </summary>
        public string POST_CODE {
            get {
                return post_code;
            }
            set {
                post_code = value;
            }
        }

        /// <summary>
        /// 联系人
        /// </summary>
        public string LINK_MAN {
            get {
                return link_man;
            }
            set {
                link_man = value;
            }
        }

        /// <summary>
        /// 离开原因
        /// </summary>
        public string LEAVE_CAUSE {
            get {
                return leave_cause;
            }
            set {
                leave_cause = value;
            }
        }

        /// <summary>
        /// 所用班制
        /// </summary>
        public string SHIFTS {
            get {
                return shifts;
            }
            set {
                shifts = value;
            }
        }

        /// <summary>
        /// 签证机构
        /// </summary>
        public string ISSUED {
            get {
                return issued;
            }
            set {
                issued = value;
            }
        }

        /// <summary>
        /// 签证日期
        /// </summary>
        public string ISSUE_DATE {
            get {
                return issue_date;
            }
            set {
                issue_date = value;
            }
        }

        /// <summary>
        /// 身份证卡类型
        /// </summary>
        public string ICID {
            get {
                return icid;
            }
            set {
                icid = value;
            }
        }

        /// <summary>
        /// 休息类型
        /// </summary>
        public string REST_KIND {
            get {
                return rest_kind;
            }
            set {
                rest_kind = value;
            }
        }

        /// <summary>
        /// 假日列表
        /// </summary>
        public string REST_DAYS {
            get {
                return rest_days;
            }
            set {
                rest_days = value;
            }
        }

        /// <summary>
        /// 考勤类别
        /// </summary>
        public string WORKTIME_KIND {
            get {
                return worktime_kind;
            }
            set {
                worktime_kind = value;
            }
        }

        /// <summary>
        /// 工作班次
        /// </summary>
        public string SHIFT_ID {
            get {
                return shift_id;
            }
            set {
                shift_id = value;
            }
        }

        /// <summary>
        /// 工时时限
        /// </summary>
        public string WORK_HRS {
            get {
                return work_hrs;
            }
            set {
                work_hrs = value;
            }
        }

        /// <summary>
        /// 卡种类
        /// </summary>
        public string CARDKIND {
            // One of the columns written unquoted when non-blank, like the money and count fields
            // that follow, for example CardKind=3 in an UPDATE.
            get {
                return cardkind;
            }
            set {
                cardkind = value;
            }
        }

        /// <summary>
        /// 余额
        /// </summary>
        public string CARD_BALANCE {
            // Written as a bare literal, for example card_balance=12.50. Because a blank value is
            // skipped, Update cannot set this column back to NULL.
            get {
                return card_balance;
            }
            set {
                card_balance = value;
            }
        }

        /// <summary>
        /// 管理员卡序列号
        /// </summary>
        public string CARD_TIMES {
            get {
                return card_times;
            }
            set {
                card_times = value;
            }
        }

        /// <summary>
        /// 上次补助
        /// </summary>
        public string CHARGE_MONEY {
            get {
                return charge_money;
            }
            set {
                charge_money = value;
            }
        }

        /// <summary>
        /// 上次补助日期
        /// </summary>
        public string CHARGE_DATE {
            get {
                return charge_date;
            }
            set {
                charge_date = value;
            }
        }

        /// <summary>
        /// 消费日期
        /// </summary>
        public string LAST_DATE {
            get {
                return last_date;
            }
            set {
                last_date = value;
            }
        }

        /// <summary>
        /// 消费金额
        /// </summary>
        public string LAST_BALANCE {
            get {
                return last_balance;
            }
            set {
                last_balance = value;
            }
        }

        /// <summary>
        /// 超时密码
        /// </summary>
        public string OVER_PWD {
            get {
                return over_pwd;
            }
            set {
                over_pwd = value;
            }
        }

        /// <summary>
        /// 权限
        /// </summary>
        public string ACCESS_LEVEL {
            // Update quotes this value ('...') while Insert appends it bare, so for Insert a
            // non-blank value must also stand alone as a SQL literal. A blank value is left out of
            // both statements.
            get {
                return access_level;
            }
            set {
                access_level = value;
            }
        }

        /// <summary>
        /// 密码
        /// </summary>
        public string ACCESS_PWD {
            // Only a null value is left out of the SQL; an empty string is written as ''.
            get {
                return access_pwd;
            }
            set {
                access_pwd = value;
            }
        }

        /// <summary>
        /// 工号
        /// </summary>
        public string CARD_SN {
            get {
                return card_sn;
            }
            set {
                card_sn = value;
            }
        }

        /// <summary>
        /// 卡序列号
        /// </summary>
        public string CARD_SEQU {
            get {
                return card_sequ;
            }
            set {
                card_sequ = value;
            }
        }

        /// <summary>
        /// 指令
        /// </summary>
        public string MEAL_ORDER {
            get {
                return meal_order;
            }
            set {
                meal_order = value;
            }
        }

        /// <summary>
        /// 早餐补助
        /// </summary>
        public string MEAL_MONEY {
            get {
                return meal_money;
            }
            set {
                meal_money = value;
            }
        }

        /// <summary>
        /// 早餐补助月度累加
        /// </summary>
        public string MEAL_TIMES {
            get {
                return meal_times;
            }
            set {
                meal_times = value;
            }
        }

        /// <summary>
        /// 正常群补
        /// </summary>
        public string DAY_TIMES {
            get {
                return day_times;
            }
            set {
                day_times = value;
            }
        }

        /// <summary>
        /// 正常群补累加
        /// </summary>
        public string DAY_MONEY {
            get {
                return day_money;
            }
            set {
                day_money = value;
            }
        }

        /// <summary>
        /// 黑名单
        /// </summary>
        public string IS_BLACK {
            get {
                return is_black;
            }
            set {
                is_black = value;
            }
        }

        /// <summary>
        /// 白名单
        /// </summary>
        public string IS_WHITE {
            get {
                return is_white;
            }
            set {
                is_white = value;
            }
        }

        /// <summary>
        /// 结账日期
        /// </summary>
        public string BALANCE_TIME {
            get {
                return balance_time;
            }
            set {
                balance_time = value;
            }
        }

        /// <summary>
        /// 消费累计
        /// </summary>
        public string DAY_CONSUME {
            get {
                return day_consume;
            }
            set {
                day_consume = value;
            }
        }

        /// <summary>
        /// 上次结账金额
        /// </summary>
        public string PRE_BALANCE {
            get {
                return pre_balance;
            }
            set {
                pre_balance = value;
            }
        }

        /// <summary>
        /// 上次结账卡序列号
        /// </summary>
        public string PRE_SEQU {
            get {
                return pre_sequ;
            }
            set {
                pre_sequ = value;
            }
        }

        /// <summary>
        /// 照片路径
        /// </summary>
        public string PHOTO {
            // Left out of Update and Insert when blank, so an empty string keeps the stored photo
            // value instead of clearing it.
            get {
                return photo;
            }
            set {
                photo = value;
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK {
            // Only a null remark is left out of the SQL. An empty string is written as '', which
            // lets Update clear a remark.
            get {
                return remark;
            }
            set {
                remark = value;
            }
        }

        /// <summary>
        /// 当日消费限额
        /// </summary>
        public string DAYMAXMONEY {
            get {
                return daymaxmoney;
            }
            set {
                daymaxmoney = value;
            }
        }

        /// <summary>
        /// 消费间隔时间
        /// </summary>
        public string DAYTIME {
            get {
                return daytime;
            }
            set {
                daytime = value;
            }
        }

        /// <summary>
        /// 每餐限额
        /// </summary>
        public string TIMEMAXMONEY {
            get {
                return timemaxmoney;
            }
            set {
                timemaxmoney = value;
            }
        }

        /// <summary>
        /// 日累计消费
        /// </summary>
        public string DAYTOTALMONEY {
            get {
                return daytotalmoney;
            }
            set {
                daytotalmoney = value;
            }
        }

        /// <summary>
        /// 日累计食堂次数
        /// </summary>
        public string DAYTOTALTIME {
            get {
                return daytotaltime;
            }
            set {
                daytotaltime = value;
            }
        }

        /// <summary>
        /// 超时禁止消费
        /// </summary>
        public string ISOVER_TIME {
            // Last of the 73 columns. It is index 72 in the Retrieve array and the last column in
            // both the SELECT lists and the Insert column list, so any column added after it must
            // be appended in the same position everywhere.
            get {
                return isover_time;
            }
            set {
                isover_time = value;
            }
        }

        /// <summary>
        /// When true, QueryByCondition assigns a Caption to each selected column of the returned
        /// table. When false, the columns keep whatever captions the data access layer produced.
        /// </summary>
        public bool IsShowChineseColumnName {
            get {
                return this.bChinese;
            }
            set {
                this.bChinese = value;
            }
        }

        /// <summary>
        /// 主键值
        /// </summary>
        public string IDValue {
            // Second name for the same emp_id field as EMP_ID. UpdateRows sets it before each
            // Delete call, so the two stay identical by construction.
            get {
                return emp_id;
            }
            set {
                emp_id = value;
            }
        }

        /// <summary>
        /// 获取新ID
        /// </summary>
        public string NewID {
            // One-shot read. If a value was set through the setter, the first read returns it and
            // clears it, so the next read falls back to GetNewId("employee"). For example, after
            // NewID = "E7", the first read gives "E7" and the second gives a database-generated
            // key. Reading this property has side effects, so each read in a debugger watch also
            // consumes the pending value.
            get {
                if(this.newid == null)
                    return BusinessParams.EastRiverDBAccess.GetNewId("employee");
                else
                {
                    // The value is copied before the field is cleared, so the caller still
                    // receives it even though the pending slot is now empty.
                    string strNewId = this.newid;
                    this.newid = null;
                    return strNewId; 
                }
            }
            // Sets a pending key for the next NewID read or the next Update. Update uses it as the
            // new emp_id and clears it whether or not the statement succeeds.
            set {
                this.newid = value;
            }
        }
        #endregion

        /// <summary>
        /// 根据条件检索数据集
        /// </summary>
        /// <param name="strWhere">限定条件，不包含WHERE</param>
        /// <returns>返回检索得到的数据集</returns>
        public virtual DataView QueryByCondition(string strWhere) {
            // Stays null if building the query, querying or captioning throws, so callers must
            // check for null before using the result.
            DataView dv = null;
            try {
                //造sql
                string sql = "SELECT emp_id,card_id,emp_fname,emp_lname,id_card,no_sign,depart_id,job_id,rule_id,edu_id,native_id,nation_id,status_id,put_up,dorm_id,bed_id,group_id,birth_date,hire_date,contract_date,contract_over_date,CardBegDate,CardEndDate,leave_date,dimission_type_id,sex,marriage,email,phone_code,address,post_code,link_man,leave_cause,shifts,issued,issue_date,icid,rest_kind,rest_days,worktime_kind,shift_id,work_hrs,CardKind,card_balance,card_times,charge_money,charge_date,last_date,last_balance,over_pwd,access_level,access_pwd,card_sn,card_sequ,meal_order,meal_money,meal_times,day_times,day_money,is_black,is_white,balance_time,day_consume,pre_balance,pre_sequ,photo,remark,DayMaxMoney,DayTime,TimeMaxMoney,DayTotalMoney,DayTotalTime,isOver_time FROM employee";
                // strWhere is appended verbatim after " WHERE ". For example, "depart_id='D01'"
                // gives "... FROM employee WHERE depart_id='D01'". A null or empty condition
                // returns every employee row.
                if(strWhere!=null && strWhere.Length!=0) {
                    sql += " WHERE " + strWhere;
                }
                // The second argument names the DataTable, which is also how the column lookups
                // below find their columns.
                dv = BusinessParams.EastRiverDBAccess.QueryDataView(sql,"employee");
                // Runs only when the caption flag is set.
                if(this.IsShowChineseColumnName)
                    {
                      // Each of the 73 selected columns is looked up by name, in the same spelling
                      // as the SELECT list, and given a caption equal to that name. If a lookup
                      // name does not match a column, the indexer returns null, the assignment
                      // throws, and the catch makes the whole method return null.
                      dv.Table.Columns["emp_id"].Caption = "emp_id";
                      dv.Table.Columns["card_id"].Caption = "card_id";
                      dv.Table.Columns["emp_fname"].Caption = "emp_fname";
                      dv.Table.Columns["emp_lname"].Caption = "emp_lname";
                      dv.Table.Columns["id_card"].Caption = "id_card";
                      dv.Table.Columns["no_sign"].Caption = "no_sign";
                      dv.Table.Columns["depart_id"].Caption = "depart_id";
                      dv.Table.Columns["job_id"].Caption = "job_id";
                      dv.Table.Columns["rule_id"].Caption = "rule_id";
                      dv.Table.Columns["edu_id"].Caption = "edu_id";
                      dv.Table.Columns["native_id"].Caption = "native_id";
                      dv.Table.Columns["nation_id"].Caption = "nation_id";
                      dv.Table.Columns["status_id"].Caption = "status_id";
                      dv.Table.Columns["put_up"].Caption = "put_up";
                      dv.Table.Columns["dorm_id"].Caption = "dorm_id";
                      dv.Table.Columns["bed_id"].Caption = "bed_id";
                      dv.Table.Columns["group_id"].Caption = "group_id";
                      dv.Table.Columns["birth_date"].Caption = "birth_date";
                      dv.Table.Columns["hire_date"].Caption = "hire_date";
                      dv.Table.Columns["contract_date"].Caption = "contract_date";
                      dv.Table.Columns["contract_over_date"].Caption = "contract_over_date";
                      dv.Table.Columns["CardBegDate"].Caption = "CardBegDate";
                      dv.Table.Columns["CardEndDate"].Caption = "CardEndDate";
                      dv.Table.Columns["leave_date"].Caption = "leave_date";
                      dv.Table.Columns["dimission_type_id"].Caption = "dimission_type_id";
                      dv.Table.Columns["sex"].Caption = "sex";
                      dv.Table.Columns["marriage"].Caption = "marriage";
                      dv.Table.Columns["email"].Caption = "email";
                      dv.Table.Columns["phone_code"].Caption = "phone_code";
                      dv.Table.Columns["address"].Caption = "address";
                      dv.Table.Columns["post_code"].Caption = "post_code";
                      dv.Table.Columns["link_man"].Caption = "link_man";
                      dv.Table.Columns["leave_cause"].Caption = "leave_cause";
                      dv.Table.Columns["shifts"].Caption = "shifts";
                      dv.Table.Columns["issued"].Caption = "issued";
                      dv.Table.Columns["issue_date"].Caption = "issue_date";
                      dv.Table.Columns["icid"].Caption = "icid";
                      dv.Table.Columns["rest_kind"].Caption = "rest_kind";
                      dv.Table.Columns["rest_days"].Caption = "rest_days";
                      dv.Table.Columns["worktime_kind"].Caption = "worktime_kind";
                      dv.Table.Columns["shift_id"].Caption = "shift_id";
                      dv.Table.Columns["work_hrs"].Caption = "work_hrs";
                      dv.Table.Columns["CardKind"].Caption = "CardKind";
                      dv.Table.Columns["card_balance"].Caption = "card_balance";
                      dv.Table.Columns["card_times"].Caption = "card_times";
                      dv.Table.Columns["charge_money"].Caption = "charge_money";
                      dv.Table.Columns["charge_date"].Caption = "charge_date";
                      dv.Table.Columns["last_date"].Caption = "last_date";
                      dv.Table.Columns["last_balance"].Caption = "last_balance";
                      dv.Table.Columns["over_pwd"].Caption = "over_pwd";
                      dv.Table.Columns["access_level"].Caption = "access_level";
                      dv.Table.Columns["access_pwd"].Caption = "access_pwd";
                      dv.Table.Columns["card_sn"].Caption = "card_sn";
                      dv.Table.Columns["card_sequ"].Caption = "card_sequ";
                      dv.Table.Columns["meal_order"].Caption = "meal_order";
                      dv.Table.Columns["meal_money"].Caption = "meal_money";
                      dv.Table.Columns["meal_times"].Caption = "meal_times";
                      dv.Table.Columns["day_times"].Caption = "day_times";
                      dv.Table.Columns["day_money"].Caption = "day_money";
                      dv.Table.Columns["is_black"].Caption = "is_black";
                      dv.Table.Columns["is_white"].Caption = "is_white";
                      dv.Table.Columns["balance_time"].Caption = "balance_time";
                      dv.Table.Columns["day_consume"].Caption = "day_consume";
                      dv.Table.Columns["pre_balance"].Caption = "pre_balance";
                      dv.Table.Columns["pre_sequ"].Caption = "pre_sequ";
                      dv.Table.Columns["photo"].Caption = "photo";
                      dv.Table.Columns["remark"].Caption = "remark";
                      dv.Table.Columns["DayMaxMoney"].Caption = "DayMaxMoney";
                      dv.Table.Columns["DayTime"].Caption = "DayTime";
                      dv.Table.Columns["TimeMaxMoney"].Caption = "TimeMaxMoney";
                      dv.Table.Columns["DayTotalMoney"].Caption = "DayTotalMoney";
                      dv.Table.Columns["DayTotalTime"].Caption = "DayTotalTime";
                      dv.Table.Columns["isOver_time"].Caption = "isOver_time";
                   }
             } catch(Exception ex) {
                // Reports the failure through the event and falls through to return dv. That value
                // is null if the query itself failed, but it can be a partly captioned view if
                // only a caption step failed.
                ProcessException("检索数据集失败", ex.Message);
             }
            
            // The view returned here is the caller's to filter or edit. UpdateRows and InsertRows
            // expect a view shaped like this one when changes are saved back.
            return dv;
        }

        /// <summary>
        /// 根据业务对象中ID值检索取回完整的单条记录
        /// </summary>
        /// <returns>返回值为bool类型，初始为false，当检索成功时返回true</returns>
        public virtual bool Retrieve() {
            // Stays false when no row matches, or when the query or any conversion throws.
            bool bSuccess = false;
            try {
                // 造sql
                string sql = "SELECT emp_id,card_id,emp_fname,emp_lname,id_card,no_sign,depart_id,job_id,rule_id,edu_id,native_id,nation_id,status_id,put_up,dorm_id,bed_id,group_id,birth_date,hire_date,contract_date,contract_over_date,CardBegDate,CardEndDate,leave_date,dimission_type_id,sex,marriage,email,phone_code,address,post_code,link_man,leave_cause,shifts,issued,issue_date,icid,rest_kind,rest_days,worktime_kind,shift_id,work_hrs,CardKind,card_balance,card_times,charge_money,charge_date,last_date,last_balance,over_pwd,access_level,access_pwd,card_sn,card_sequ,meal_order,meal_money,meal_times,day_times,day_money,is_black,is_white,balance_time,day_consume,pre_balance,pre_sequ,photo,remark,DayMaxMoney,DayTime,TimeMaxMoney,DayTotalMoney,DayTotalTime,isOver_time FROM employee WHERE emp_id='" + StringConvert.ToSqlString(this.EMP_ID) + "'";

                // Looks up the row whose emp_id equals the current EMP_ID, passed through
                // StringConvert.ToSqlString and quoted. The call returns one record as an object
                // array, or null when there is none.
                object[] objArr = BusinessParams.EastRiverDBAccess.QueryOneRecord(sql);
                // With no matching row, the properties keep their previous values and the method
                // returns false without raising an error event.
                if(objArr!=null) {
                      // Array positions follow the SELECT list order exactly: index 0 is emp_id
                      // and index 72 is isOver_time. A DBNull column becomes an empty string
                      // through ToString, so properties read back as "" rather than null, which
                      // changes which columns a following Update writes.
                      EMP_ID = objArr[0].ToString();
                      CARD_ID = objArr[1].ToString();
                      EMP_FNAME = objArr[2].ToString();
                      EMP_LNAME = objArr[3].ToString();
                      ID_CARD = objArr[4].ToString();
                      NO_SIGN = objArr[5].ToString();
                      DEPART_ID = objArr[6].ToString();
                      JOB_ID = objArr[7].ToString();
                      RULE_ID = objArr[8].ToString();
                      EDU_ID = objArr[9].ToString();
                      NATIVE_ID = objArr[10].ToString();
                      NATION_ID = objArr[11].ToString();
                      STATUS_ID = objArr[12].ToString();
                      PUT_UP = objArr[13].ToString();
                      DORM_ID = objArr[14].ToString();
                      BED_ID = objArr[15].ToString();
                      GROUP_ID = objArr[16].ToString();
                      BIRTH_DATE = objArr[17].ToString();
                      HIRE_DATE = objArr[18].ToString();
                      CONTRACT_DATE = objArr[19].ToString();
                      CONTRACT_OVER_DATE = objArr[20].ToString();
                      CARDBEGDATE = objArr[21].ToString();
                      CARDENDDATE = objArr[22].ToString();
                      LEAVE_DATE = objArr[23].ToString();
                      DIMISSION_TYPE_ID = objArr[24].ToString();
                      SEX = objArr[25].ToString();
                      MARRIAGE = objArr[26].ToString();
                      EMAIL = objArr[27].ToString();
                      PHONE_CODE = objArr[28].ToString();
                      ADDRESS = objArr[29].ToString();
                      POST_CODE = objArr[30].ToString();
                      LINK_MAN = objArr[31].ToString();
                      LEAVE_CAUSE = objArr[32].ToString();
                      SHIFTS = objArr[33].ToString();
                      ISSUED = objArr[34].ToString();
                      ISSUE_DATE = objArr[35].ToString();
                      ICID = objArr[36].ToString();
                      REST_KIND = objArr[37].ToString();
                      REST_DAYS = objArr[38].ToString();
                      WORKTIME_KIND = objArr[39].ToString();
                      SHIFT_ID = objArr[40].ToString();
                      WORK_HRS = objArr[41].ToString();
                      CARDKIND = objArr[42].ToString();
                      CARD_BALANCE = objArr[43].ToString();
                      CARD_TIMES = objArr[44].ToString();
                      CHARGE_MONEY = objArr[45].ToString();
                      CHARGE_DATE = objArr[46].ToString();
                      LAST_DATE = objArr[47].ToString();
                      LAST_BALANCE = objArr[48].ToString();
                      OVER_PWD = objArr[49].ToString();
                      ACCESS_LEVEL = objArr[50].ToString();
                      ACCESS_PWD = objArr[51].ToString();
                      CARD_SN = objArr[52].ToString();
                      CARD_SEQU = objArr[53].ToString();
                      MEAL_ORDER = objArr[54].ToString();
                      MEAL_MONEY = objArr[55].ToString();
                      MEAL_TIMES = objArr[56].ToString();
                      DAY_TIMES = objArr[57].ToString();
                      DAY_MONEY = objArr[58].ToString();
                      IS_BLACK = objArr[59].ToString();
                      IS_WHITE = objArr[60].ToString();
                      BALANCE_TIME = objArr[61].ToString();
                      DAY_CONSUME = objArr[62].ToString();
                      PRE_BALANCE = objArr[63].ToString();
                      PRE_SEQU = objArr[64].ToString();
                      PHOTO = objArr[65].ToString();
                      REMARK = objArr[66].ToString();
                      DAYMAXMONEY = objArr[67].ToString();
                      DAYTIME = objArr[68].ToString();
                      TIMEMAXMONEY = objArr[69].ToString();
                      DAYTOTALMONEY = objArr[70].ToString();
                      DAYTOTALTIME = objArr[71].ToString();
                      ISOVER_TIME = objArr[72].ToString();
                      // Set only after all 73 assignments succeed. If an exception occurs partway
                      // through, some properties are already overwritten while the method still
                      // returns false.
                      bSuccess = true;
                  }
             } catch(Exception e) {
                // Errors are reported, not thrown. The boolean result is the only signal the
                // caller gets.
                ProcessException("检索单条记录失败", e.Message);
             }
            return bSuccess;
        }

        /// <summary>
        /// 根据条件检索统计数
        /// </summary>
        /// <param name="strWhere">限定条件，不包含WHERE</param>
        /// <returns>返回检索得到的统计数</returns>
        public virtual int GetCountByCondition(string strWhere) {
            // Returns the row count, or -1 when the query throws or returns no record. -1
            // therefore means "unknown", not zero.
            try {
                // 造sql
                string sql = "SELECT COUNT(*) FROM employee";
                // Same rule as QueryByCondition: a null or empty condition counts the whole table,
                // and any other text is appended after " WHERE ".
                if(strWhere!=null && strWhere.Length!=0)
                sql += " WHERE " + strWhere;

                // The first field of the single result record holds COUNT(*).
                object[] objArr = BusinessParams.EastRiverDBAccess.QueryOneRecord(sql);
                if(objArr!=null) {
                    // The count is turned into text and back into an int. For example, a count of
                    // 42 returns 42.
                    return Convert.ToInt32(objArr[0].ToString());
                }
             } catch(Exception e) {
                // The failure is reported through ProcessException, and the method then returns
                // -1.
                ProcessException("根据条件删除记录失败", e.Message);
             }
            // Reached when the query produced no record or the conversion failed.
            return -1;
        }

        /// <summary>
        /// 根据业务对象中ID值删除相应的记录
        /// </summary>
        /// <returns>返回值为bool类型，初始为false，当删除成功时返回true</returns>
        public virtual bool Delete() {
             // Stays false when EMP_ID is null or empty, and when the statement throws.
             bool bSuccess = false;
            // An empty key returns false without touching the database or raising an error event.
            // A whitespace-only key such as "  " passes this check and is sent as emp_id='  '.
            if(this.EMP_ID!=null && this.EMP_ID.Length!=0) {
                try {
                    // 造sql
                    string sql = "DELETE FROM employee WHERE emp_id='" + StringConvert.ToSqlString(this.EMP_ID) + "'";
                    // bSuccess becomes true as soon as this call returns, whether or not a row
                    // with that key existed, so true does not mean a row was removed.
                    BusinessParams.EastRiverDBAccess.ExecNonQuery(sql);
                    bSuccess = true;
                  } catch(Exception e) {
                    // The exception is caught here, so Delete only ever reports failure through
                    // its return value. UpdateRows depends on that return value to abort its
                    // transaction.
                    ProcessException("删除记录失败", e.Message);
                 }
             }
            return bSuccess;
        }

        /// <summary>
        /// 根据条件删除记录
        /// </summary>
        /// <param name="strWhere">限定条件，不包含WHERE</param>
        /// <returns>返回值为bool类型，初始为false，当删除成功时返回true</returns>
        public virtual bool DeleteByCondition(string strWhere) {
             // Stays false only if the statement throws.
             bool bSuccess = false;
            try {
                // 造sql
                string sql = "DELETE FROM employee";
                // With a null or empty condition, no WHERE clause is added and every row in
                // employee is deleted.
                if(strWhere!=null && strWhere.Length!=0)
                sql += " WHERE " + strWhere;
                // As in Delete, true means the statement ran, not that any row matched.
                BusinessParams.EastRiverDBAccess.ExecNonQuery(sql);
                bSuccess = true;
             } catch(Exception e) {
                ProcessException("根据条件删除记录失败", e.Message);
             }
            return bSuccess;
        }

        /// <summary>
        /// 如果ID值为空或Trim后是空字符串根据业务对象属性值插入一条新纪录，
        /// 否则根据业务对象中ID值更新相应的记录
        /// </summary>
        /// <returns>返回值为bool类型，初始为false，当新增或更新成功时返回true</returns>
        public virtual bool Update() {
            // Stays false if the UPDATE throws. In the insert branch it takes Insert's result
            // instead.
            bool bSuccess = false;
            // Chooses between the two statements. A non-blank key updates that row; a null or
            // whitespace-only key, such as "" or "  ", inserts a new row, and Insert then assigns
            // EMP_ID from NewID.
            if(this.EMP_ID != null && this.EMP_ID.Trim().Length != 0) {
                // 造sql
                string sql = "UPDATE employee SET ";
                // emp_id always opens the SET list, which is why every later column below is
                // preceded by a comma.
                if(this.EMP_ID != null) {
                    // With no pending key, emp_id is set to itself. With a pending key, the row is
                    // renamed: EMP_ID "E1" and a pending "E2" give "SET emp_id='E2' ... WHERE
                    // emp_id='E1'". The pending key is cleared while the SQL is being built,
                    // before the statement runs, whatever its outcome.
                    if(this.newid ==null)
                        sql += "emp_id='" + StringConvert.ToSqlString(this.EMP_ID) + "'";
                    else
                    {
                        // EMP_ID itself is not changed here, so after a successful rename the
                        // object still holds the old key until a caller sets it.
                        sql += "emp_id='" + StringConvert.ToSqlString(this.newid) + "'";
                        this.newid = null;
                    }
                }
                // Text columns like this one are included whenever the property is non-null, so an
                // empty string overwrites the stored value with ''.
                if(this.CARD_ID != null) {
                    sql += ",";
                    sql += "card_id='" + StringConvert.ToSqlString(this.CARD_ID) + "'";
                }
                if(this.EMP_FNAME != null) {
                    sql += ",";
                    sql += "emp_fname='" + StringConvert.ToSqlString(this.EMP_FNAME) + "'";
                }
                if(this.EMP_LNAME != null) {
                    sql += ",";
                    sql += "emp_lname='" + StringConvert.ToSqlString(this.EMP_LNAME) + "'";
                }
                if(this.ID_CARD != null) {
                    sql += ",";
                    sql += "id_card='" + StringConvert.ToSqlString(this.ID_CARD) + "'";
                }
                // Numeric-style column, written bare (for example no_sign=5) and only when
                // non-blank. A blank value leaves the stored value unchanged instead of writing ''
                // into a number column.
                if(this.NO_SIGN != null && this.NO_SIGN.Trim().Length != 0) {
                    sql += ",";
                    sql += "no_sign=" + this.NO_SIGN;
                }
                if(this.DEPART_ID != null) {
                    sql += ",";
                    sql += "depart_id='" + StringConvert.ToSqlString(this.DEPART_ID) + "'";
                }
                if(this.JOB_ID != null) {
                    sql += ",";
                    sql += "job_id='" + StringConvert.ToSqlString(this.JOB_ID) + "'";
                }
                if(this.RULE_ID != null) {
                    sql += ",";
                    sql += "rule_id='" + StringConvert.ToSqlString(this.RULE_ID) + "'";
                }
                if(this.EDU_ID != null) {
                    sql += ",";
                    sql += "edu_id='" + StringConvert.ToSqlString(this.EDU_ID) + "'";
                }
                if(this.NATIVE_ID != null) {
                    sql += ",";
                    sql += "native_id='" + StringConvert.ToSqlString(this.NATIVE_ID) + "'";
                }
                if(this.NATION_ID != null) {
                    sql += ",";
                    sql += "nation_id='" + StringConvert.ToSqlString(this.NATION_ID) + "'";
                }
                if(this.STATUS_ID != null) {
                    sql += ",";
                    sql += "status_id='" + StringConvert.ToSqlString(this.STATUS_ID) + "'";
                }
                // Written bare when non-blank, like no_sign.
                if(this.PUT_UP != null && this.PUT_UP.Trim().Length != 0) {
                    sql += ",";
                    sql += "put_up=" + this.PUT_UP;
                }
                if(this.DORM_ID != null) {
                    sql += ",";
                    sql += "dorm_id='" + StringConvert.ToSqlString(this.DORM_ID) + "'";
                }
                if(this.BED_ID != null) {
                    sql += ",";
                    sql += "bed_id='" + StringConvert.ToSqlString(this.BED_ID) + "'";
                }
                if(this.GROUP_ID != null) {
                    sql += ",";
                    sql += "group_id='" + StringConvert.ToSqlString(this.GROUP_ID) + "'";
                }
                // Date columns are quoted but skipped when blank, so a date can be changed through
                // Update but not cleared.
                if(this.BIRTH_DATE != null && this.BIRTH_DATE.Trim().Length != 0) {
                    sql += ",";
                    sql += "birth_date='" + StringConvert.ToSqlString(this.BIRTH_DATE) + "'";
                }
                if(this.HIRE_DATE != null && this.HIRE_DATE.Trim().Length != 0) {
                    sql += ",";
                    sql += "hire_date='" + StringConvert.ToSqlString(this.HIRE_DATE) + "'";
                }
                if(this.CONTRACT_DATE != null && this.CONTRACT_DATE.Trim().Length != 0) {
                    sql += ",";
                    sql += "contract_date='" + StringConvert.ToSqlString(this.CONTRACT_DATE) + "'";
                }
                if(this.CONTRACT_OVER_DATE != null && this.CONTRACT_OVER_DATE.Trim().Length != 0) {
                    sql += ",";
                    sql += "contract_over_date='" + StringConvert.ToSqlString(this.CONTRACT_OVER_DATE) + "'";
                }
                if(this.CARDBEGDATE != null && this.CARDBEGDATE.Trim().Length != 0) {
                    sql += ",";
                    sql += "CardBegDate='" + StringConvert.ToSqlString(this.CARDBEGDATE) + "'";
                }
                if(this.CARDENDDATE != null && this.CARDENDDATE.Trim().Length != 0) {
                    sql += ",";
                    sql += "CardEndDate='" + StringConvert.ToSqlString(this.CARDENDDATE) + "'";
                }
                if(this.LEAVE_DATE != null && this.LEAVE_DATE.Trim().Length != 0) {
                    sql += ",";
                    sql += "leave_date='" + StringConvert.ToSqlString(this.LEAVE_DATE) + "'";
                }
                // Included whenever it is non-null, even though the name looks like a key, so ""
                // is stored as ''.
                if(this.DIMISSION_TYPE_ID != null) {
                    sql += ",";
                    sql += "dimission_type_id='" + StringConvert.ToSqlString(this.DIMISSION_TYPE_ID) + "'";
                }
                if(this.SEX != null) {
                    sql += ",";
                    sql += "sex='" + StringConvert.ToSqlString(this.SEX) + "'";
                }
                if(this.MARRIAGE != null) {
                    sql += ",";
                    sql += "marriage='" + StringConvert.ToSqlString(this.MARRIAGE) + "'";
                }
                if(this.EMAIL != null) {
                    sql += ",";
                    sql += "email='" + StringConvert.ToSqlString(this.EMAIL) + "'";
                }
                if(this.PHONE_CODE != null) {
                    sql += ",";
                    sql += "phone_code='" + StringConvert.ToSqlString(this.PHONE_CODE) + "'";
                }
                if(this.ADDRESS != null) {
                    sql += ",";
                    sql += "address='" + StringConvert.ToSqlString(this.ADDRESS) + "'";
                }
                if(this.POST_CODE != null) {
                    sql += ",";
                    sql += "post_code='" + StringConvert.ToSqlString(this.POST_CODE) + "'";
                }
                if(this.LINK_MAN != null) {
                    sql += ",";
                    sql += "link_man='" + StringConvert.ToSqlString(this.LINK_MAN) + "'";
                }
                if(this.LEAVE_CAUSE != null) {
                    sql += ",";
                    sql += "leave_cause='" + StringConvert.ToSqlString(this.LEAVE_CAUSE) + "'";
                }
                if(this.SHIFTS != null) {
                    sql += ",";
                    sql += "shifts='" + StringConvert.ToSqlString(this.SHIFTS) + "'";
                }
                // Written bare when non-blank, although the neighbouring text columns are quoted.
                if(this.ISSUED != null && this.ISSUED.Trim().Length != 0) {
                    sql += ",";
                    sql += "issued=" + this.ISSUED;
                }
                if(this.ISSUE_DATE != null && this.ISSUE_DATE.Trim().Length != 0) {
                    sql += ",";
                    sql += "issue_date='" + StringConvert.ToSqlString(this.ISSUE_DATE) + "'";
                }
                if(this.ICID != null && this.ICID.Trim().Length != 0) {
                    sql += ",";
                    sql += "icid=" + this.ICID;
                }
                if(this.REST_KIND != null && this.REST_KIND.Trim().Length != 0) {
                    sql += ",";
                    sql += "rest_kind=" + this.REST_KIND;
                }
                // Included whenever it is non-null and quoted, so an empty list is stored as ''.
                if(this.REST_DAYS != null) {
                    sql += ",";
                    sql += "rest_days='" + StringConvert.ToSqlString(this.REST_DAYS) + "'";
                }
                if(this.WORKTIME_KIND != null && this.WORKTIME_KIND.Trim().Length != 0) {
                    sql += ",";
                    sql += "worktime_kind=" + this.WORKTIME_KIND;
                }
                if(this.SHIFT_ID != null) {
                    sql += ",";
                    sql += "shift_id='" + StringConvert.ToSqlString(this.SHIFT_ID) + "'";
                }
                if(this.WORK_HRS != null && this.WORK_HRS.Trim().Length != 0) {
                    sql += ",";
                    sql += "work_hrs=" + this.WORK_HRS;
                }
                if(this.CARDKIND != null && this.CARDKIND.Trim().Length != 0) {
                    sql += ",";
                    sql += "CardKind=" + this.CARDKIND;
                }
                if(this.CARD_BALANCE != null && this.CARD_BALANCE.Trim().Length != 0) {
                    sql += ",";
                    sql += "card_balance=" + this.CARD_BALANCE;
                }
                if(this.CARD_TIMES != null && this.CARD_TIMES.Trim().Length != 0) {
                    sql += ",";
                    sql += "card_times=" + this.CARD_TIMES;
                }
                if(this.CHARGE_MONEY != null && this.CHARGE_MONEY.Trim().Length != 0) {
                    sql += ",";
                    sql += "charge_money=" + this.CHARGE_MONEY;
                }
                if(this.CHARGE_DATE != null && this.CHARGE_DATE.Trim().Length != 0) {
                    sql += ",";
                    sql += "charge_date='" + StringConvert.ToSqlString(this.CHARGE_DATE) + "'";
                }
                if(this.LAST_DATE != null && this.LAST_DATE.Trim().Length != 0) {
                    sql += ",";
                    sql += "last_date='" + StringConvert.ToSqlString(this.LAST_DATE) + "'";
                }
                if(this.LAST_BALANCE != null && this.LAST_BALANCE.Trim().Length != 0) {
                    sql += ",";
                    sql += "last_balance=" + this.LAST_BALANCE;
                }
                // Included whenever it is non-null, so "" overwrites the stored value.
                if(this.OVER_PWD != null) {
                    sql += ",";
                    sql += "over_pwd='" + StringConvert.ToSqlString(this.OVER_PWD) + "'";
                }
                // Quoted in this statement, while Insert writes the same column bare.
                if(this.ACCESS_LEVEL != null && this.ACCESS_LEVEL.Trim().Length != 0) {
                    sql += ",";
                    sql += "access_level='" + StringConvert.ToSqlString(this.ACCESS_LEVEL) + "'";
                }
                if(this.ACCESS_PWD != null) {
                    sql += ",";
                    sql += "access_pwd='" + StringConvert.ToSqlString(this.ACCESS_PWD) + "'";
                }
                if(this.CARD_SN != null) {
                    sql += ",";
                    sql += "card_sn='" + StringConvert.ToSqlString(this.CARD_SN) + "'";
                }
                // Written bare when non-blank; from here through isOver_time, most columns follow
                // that numeric pattern.
                if(this.CARD_SEQU != null && this.CARD_SEQU.Trim().Length != 0) {
                    sql += ",";
                    sql += "card_sequ=" + this.CARD_SEQU;
                }
                if(this.MEAL_ORDER != null && this.MEAL_ORDER.Trim().Length != 0) {
                    sql += ",";
                    sql += "meal_order=" + this.MEAL_ORDER;
                }
                if(this.MEAL_MONEY != null && this.MEAL_MONEY.Trim().Length != 0) {
                    sql += ",";
                    sql += "meal_money=" + this.MEAL_MONEY;
                }
                if(this.MEAL_TIMES != null && this.MEAL_TIMES.Trim().Length != 0) {
                    sql += ",";
                    sql += "meal_times=" + this.MEAL_TIMES;
                }
                if(this.DAY_TIMES != null && this.DAY_TIMES.Trim().Length != 0) {
                    sql += ",";
                    sql += "day_times=" + this.DAY_TIMES;
                }
                if(this.DAY_MONEY != null && this.DAY_MONEY.Trim().Length != 0) {
                    sql += ",";
                    sql += "day_money=" + this.DAY_MONEY;
                }
                if(this.IS_BLACK != null && this.IS_BLACK.Trim().Length != 0) {
                    sql += ",";
                    sql += "is_black=" + this.IS_BLACK;
                }
                if(this.IS_WHITE != null && this.IS_WHITE.Trim().Length != 0) {
                    sql += ",";
                    sql += "is_white=" + this.IS_WHITE;
                }
                if(this.BALANCE_TIME != null && this.BALANCE_TIME.Trim().Length != 0) {
                    sql += ",";
                    sql += "balance_time=" + this.BALANCE_TIME;
                }
                if(this.DAY_CONSUME != null && this.DAY_CONSUME.Trim().Length != 0) {
                    sql += ",";
                    sql += "day_consume=" + this.DAY_CONSUME;
                }
                if(this.PRE_BALANCE != null && this.PRE_BALANCE.Trim().Length != 0) {
                    sql += ",";
                    sql += "pre_balance=" + this.PRE_BALANCE;
                }
                if(this.PRE_SEQU != null && this.PRE_SEQU.Trim().Length != 0) {
                    sql += ",";
                    sql += "pre_sequ=" + this.PRE_SEQU;
                }
                // Quoted and skipped when blank, so an empty value keeps the current path.
                if(this.PHOTO != null && this.PHOTO.Trim().Length != 0) {
                    sql += ",";
                    sql += "photo='" + StringConvert.ToSqlString(this.PHOTO) + "'";
                }
                // Included whenever it is non-null; "" clears the remark to an empty string.
                if(this.REMARK != null) {
                    sql += ",";
                    sql += "remark='" + StringConvert.ToSqlString(this.REMARK) + "'";
                }
                if(this.DAYMAXMONEY != null && this.DAYMAXMONEY.Trim().Length != 0) {
                    sql += ",";
                    sql += "DayMaxMoney=" + this.DAYMAXMONEY;
                }
                if(this.DAYTIME != null && this.DAYTIME.Trim().Length != 0) {
                    sql += ",";
                    sql += "DayTime=" + this.DAYTIME;
                }
                if(this.TIMEMAXMONEY != null && this.TIMEMAXMONEY.Trim().Length != 0) {
                    sql += ",";
                    sql += "TimeMaxMoney=" + this.TIMEMAXMONEY;
                }
                if(this.DAYTOTALMONEY != null && this.DAYTOTALMONEY.Trim().Length != 0) {
                    sql += ",";
                    sql += "DayTotalMoney=" + this.DAYTOTALMONEY;
                }
                if(this.DAYTOTALTIME != null && this.DAYTOTALTIME.Trim().Length != 0) {
                    sql += ",";
                    sql += "DayTotalTime=" + this.DAYTOTALTIME;
                }
                if(this.ISOVER_TIME != null && this.ISOVER_TIME.Trim().Length != 0) {
                    sql += ",";
                    sql += "isOver_time=" + this.ISOVER_TIME;
                }
                // Filters on the current EMP_ID, which is still the old key when a pending newid
                // renamed the row above.
                sql += " WHERE emp_id='" + StringConvert.ToSqlString(this.EMP_ID) + "'";
                // Only execution is guarded. If the statement fails, the error is reported and
                // false is returned, but the pending key has already been consumed.
                try {
                    BusinessParams.EastRiverDBAccess.ExecNonQuery(sql);
                    bSuccess = true;
                  } catch(Exception e) {
                    ProcessException("更新记录失败", e.Message);
                 }
             } else {
                // Insert assigns the key itself, so the caller can read EMP_ID afterwards to learn
                // the new row's key.
                bSuccess = Insert();
             }
            return bSuccess;
        }

        /// <summary>
        /// 根据条件更新数据集
        /// </summary>
        /// <param name="dv">待更新数据集</param>
        ///<returns>返回值为bool类型，初始为false，当更新操作成功时返回true</returns>
        public virtual bool UpdateRows(DataView dv) {
            // Stays false unless all three passes and the commit complete.
            bool bSuccess = false;
            // Columns are written only if they are named in EREmployeeEnColumn.Columns and also
            // exist in the view's table. DataTable.Columns[name] returns null for an unknown name,
            // so views holding a subset of the columns still work, and extra columns in the view
            // are ignored.
            try {
                //根据有效列造实体列数组
                ArrayList col = new ArrayList();
                for(int i=0;i<EREmployeeEnColumn.Columns.Length;i++) {
                    if(dv.Table.Columns[EREmployeeEnColumn.Columns[i]]!=null) {
                        col.Add(EREmployeeEnColumn.Columns[i]);
                    }
                }
                //启动事务
                BusinessParams.EastRiverDBAccess.BeginTransaction();
                //
                //update操作
                //
                dv.RowStateFilter = DataViewRowState.ModifiedCurrent;
                // Shared by the update and insert passes. Each row rebuilds it from scratch.
                string sql;
                // Only rows changed since their last AcceptChanges are visible under the
                // ModifiedCurrent filter. Rows whose emp_id is blank after Trim are skipped
                // silently, because the WHERE clause could not match them.
                for(int i=0;i<dv.Count;i++) {
                    if(dv[i]["emp_id"].ToString().Trim().Length!=0) {
                        // Unlike Update, every listed column is written, not just the non-null
                        // ones, so the statement mirrors the row exactly.
                        sql = "UPDATE employee SET ";
                        for(int j=0;j<col.Count;j++) {
                            if(j>0) {
                              sql+= ",";
                            }
                            // A blank cell becomes NULL, and any other value is trimmed and
                            // quoted. For example, " 3 " is written as '3' and "" is written as
                            // null. This is the only path that can set a column to NULL.
                            if(dv[i][col[j].ToString()].ToString().Trim().Length==0) {
                                sql +=col[j]+"=null";
                            }
                            else {
                                sql+=col[j]+"='"+StringConvert.ToSqlString(dv[i][col[j].ToString()].ToString().Trim())+"'";
                            }
                        }
                        // Filters on the row's current emp_id. If the row's emp_id cell was
                        // edited, its new value is used here and may not match the stored row.
                        sql +=" WHERE emp_id='"+StringConvert.ToSqlString(dv[i]["emp_id"].ToString())+"'";
                        // 回写当前行
                        BusinessParams.EastRiverDBAccess.ExecNonQuery(sql);
                    }
                }
                //
                //insert操作
                //
                dv.RowStateFilter = DataViewRowState.Added;
                // Under the Added filter, only rows created since the last AcceptChanges are
                // visible. The column list is the same for every row, so the VALUES list must
                // produce exactly col.Count entries.
                for(int n=0;n<dv.Count;n++) {
                    sql = "INSERT INTO employee (";
                    for(int j=0;j<col.Count;j++) {
                        if(j>0) {
                            sql+= ",";
                        }
                        sql +=col[j];
                    }
                    sql +=") VALUES (";
                    // A blank key is filled from NewID and written back into the DataRow, so the
                    // caller's view holds the generated key afterwards, even if the transaction is
                    // later rolled back. A pending newid is used once, for the first such row
                    // only.
                    if(dv[n]["emp_id"].ToString().Length==0) dv[n]["emp_id"] = this.NewID;
                    for(int j=0;j<col.Count;j++) {
                        if(j>0) {
                            sql+= ",";
                        }
                        // Blank cells become NULL. Other values are quoted but not trimmed, unlike
                        // the update pass, so " 3 " is stored with its spaces.
                        if(dv[n][col[j].ToString()].ToString().Trim().Length==0) {
                            sql +="null";
                        }
                        else {
                            sql+="'"+StringConvert.ToSqlString(dv[n][col[j].ToString()].ToString())+"'";
                        }
                        
                    }
                    sql +=")";
                    // 回写当前行
                    BusinessParams.EastRiverDBAccess.ExecNonQuery(sql);
                }
                //
                //deleted操作
                //
                dv.RowStateFilter = DataViewRowState.Deleted;
                // With the Deleted filter, a DataRowView reads the row's original version, which
                // is why emp_id is still readable for rows already marked deleted.
                for(int i=0;i<dv.Count;i++) {
                    // Redirects this object's key to each deleted row in turn. After the loop,
                    // EMP_ID holds the last deleted row's key.
                    this.IDValue = dv[i]["emp_id"].ToString();
                    // Delete swallows its own exceptions and only returns false, so this throw is
                    // what carries a failed delete to the catch block and the rollback. Each such
                    // failure is reported twice: once inside Delete and once below.
                    if(!this.Delete()) {
                        throw new Exception("删除记录失败");
                    }

                }
                // 提交
                BusinessParams.EastRiverDBAccess.EndTransaction(true);
                // Set only after the commit call returns. The view's RowStateFilter is left at
                // Deleted, which changes what the caller's view shows afterwards.
                bSuccess = true;
            } catch(Exception e) {
                // 回滚
                BusinessParams.EastRiverDBAccess.EndTransaction(false);
                // Runs after the rollback call, so the event handlers see a batch that has been
                // undone.
                ProcessException("更新多条记录失败", e.Message);
            }
            // The view's rows keep their Modified, Added or Deleted states, because AcceptChanges
            // is not called on either the success or the failure path.
            return bSuccess;
        }

        /// <summary>
        /// 根据业务对象中属性值插入一条新纪录
        /// </summary>
        /// <returns>返回值为bool类型，初始为false，当插入成功时返回true</returns>
        public virtual bool Insert() {
            // Before any SQL is built, EMP_ID is overwritten with NewID, meaning the pending key
            // if one is set or otherwise GetNewId("employee"). A key the caller put in EMP_ID is
            // therefore discarded unless it was also set through NewID.
            bool bSuccess = false;
            // 取得新ID值
            EMP_ID = this.NewID;
            // 造sql
            string sql = "INSERT INTO employee(";
            // The column list and the values list grow in step, each gaining a comma and an entry
            // for every included property, and they are joined at the end.
            string valuesSql = ") VALUES (";
            // emp_id is the only column added without a leading comma. Every later column is
            // prefixed with one, so the lists are well formed only when emp_id is present.
            if(this.EMP_ID!=null) {
                sql += "emp_id";
                valuesSql+="'"+StringConvert.ToSqlString(this.EMP_ID)+"'";
            }
            // Text column, included whenever it is non-null and quoted. With only EMP_ID "E9" and
            // CARD_ID "C1" set, the statement is INSERT INTO employee(emp_id,card_id) VALUES
            // ('E9','C1').
            if(this.CARD_ID!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "card_id";
                valuesSql+="'"+StringConvert.ToSqlString(this.CARD_ID)+"'";
            }
            if(this.EMP_FNAME!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "emp_fname";
                valuesSql+="'"+StringConvert.ToSqlString(this.EMP_FNAME)+"'";
            }
            if(this.EMP_LNAME!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "emp_lname";
                valuesSql+="'"+StringConvert.ToSqlString(this.EMP_LNAME)+"'";
            }
            if(this.ID_CARD!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "id_card";
                valuesSql+="'"+StringConvert.ToSqlString(this.ID_CARD)+"'";
            }
            // Written bare when non-blank, matching Update.
            if(this.NO_SIGN!=null && this.NO_SIGN.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "no_sign";
                valuesSql+=this.NO_SIGN;
            }
            if(this.DEPART_ID!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "depart_id";
                valuesSql+="'"+StringConvert.ToSqlString(this.DEPART_ID)+"'";
            }
            if(this.JOB_ID!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "job_id";
                valuesSql+="'"+StringConvert.ToSqlString(this.JOB_ID)+"'";
            }
            if(this.RULE_ID!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "rule_id";
                valuesSql+="'"+StringConvert.ToSqlString(this.RULE_ID)+"'";
            }
            if(this.EDU_ID!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "edu_id";
                valuesSql+="'"+StringConvert.ToSqlString(this.EDU_ID)+"'";
            }
            if(this.NATIVE_ID!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "native_id";
                valuesSql+="'"+StringConvert.ToSqlString(this.NATIVE_ID)+"'";
            }
            if(this.NATION_ID!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "nation_id";
                valuesSql+="'"+StringConvert.ToSqlString(this.NATION_ID)+"'";
            }
            if(this.STATUS_ID!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "status_id";
                valuesSql+="'"+StringConvert.ToSqlString(this.STATUS_ID)+"'";
            }
            // Written bare when non-blank.
            if(this.PUT_UP!=null && this.PUT_UP.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "put_up";
                valuesSql+=this.PUT_UP;
            }
            if(this.DORM_ID!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "dorm_id";
                valuesSql+="'"+StringConvert.ToSqlString(this.DORM_ID)+"'";
            }
            if(this.BED_ID!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "bed_id";
                valuesSql+="'"+StringConvert.ToSqlString(this.BED_ID)+"'";
            }
            if(this.GROUP_ID!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "group_id";
                valuesSql+="'"+StringConvert.ToSqlString(this.GROUP_ID)+"'";
            }
            // Blank dates are left out, so the column gets its database default (if any) rather
            // than ''.
            if(this.BIRTH_DATE!=null && this.BIRTH_DATE.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "birth_date";
                valuesSql+="'"+StringConvert.ToSqlString(this.BIRTH_DATE)+"'";
            }
            if(this.HIRE_DATE!=null && this.HIRE_DATE.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "hire_date";
                valuesSql+="'"+StringConvert.ToSqlString(this.HIRE_DATE)+"'";
            }
            if(this.CONTRACT_DATE!=null && this.CONTRACT_DATE.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "contract_date";
                valuesSql+="'"+StringConvert.ToSqlString(this.CONTRACT_DATE)+"'";
            }
            if(this.CONTRACT_OVER_DATE!=null && this.CONTRACT_OVER_DATE.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "contract_over_date";
                valuesSql+="'"+StringConvert.ToSqlString(this.CONTRACT_OVER_DATE)+"'";
            }
            if(this.CARDBEGDATE!=null && this.CARDBEGDATE.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "CardBegDate";
                valuesSql+="'"+StringConvert.ToSqlString(this.CARDBEGDATE)+"'";
            }
            if(this.CARDENDDATE!=null && this.CARDENDDATE.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "CardEndDate";
                valuesSql+="'"+StringConvert.ToSqlString(this.CARDENDDATE)+"'";
            }
            if(this.LEAVE_DATE!=null && this.LEAVE_DATE.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "leave_date";
                valuesSql+="'"+StringConvert.ToSqlString(this.LEAVE_DATE)+"'";
            }
            if(this.DIMISSION_TYPE_ID!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "dimission_type_id";
                valuesSql+="'"+StringConvert.ToSqlString(this.DIMISSION_TYPE_ID)+"'";
            }
            if(this.SEX!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "sex";
                valuesSql+="'"+StringConvert.ToSqlString(this.SEX)+"'";
            }
            if(this.MARRIAGE!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "marriage";
                valuesSql+="'"+StringConvert.ToSqlString(this.MARRIAGE)+"'";
            }
            if(this.EMAIL!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "email";
                valuesSql+="'"+StringConvert.ToSqlString(this.EMAIL)+"'";
            }
            if(this.PHONE_CODE!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "phone_code";
                valuesSql+="'"+StringConvert.ToSqlString(this.PHONE_CODE)+"'";
            }
            if(this.ADDRESS!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "address";
                valuesSql+="'"+StringConvert.ToSqlString(this.ADDRESS)+"'";
            }
            if(this.POST_CODE!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "post_code";
                valuesSql+="'"+StringConvert.ToSqlString(this.POST_CODE)+"'";
            }
            if(this.LINK_MAN!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "link_man";
                valuesSql+="'"+StringConvert.ToSqlString(this.LINK_MAN)+"'";
            }
            if(this.LEAVE_CAUSE!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "leave_cause";
                valuesSql+="'"+StringConvert.ToSqlString(this.LEAVE_CAUSE)+"'";
            }
            if(this.SHIFTS!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "shifts";
                valuesSql+="'"+StringConvert.ToSqlString(this.SHIFTS)+"'";
            }
            // Written bare when non-blank, as in Update.
            if(this.ISSUED!=null && this.ISSUED.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "issued";
                valuesSql+=this.ISSUED;
            }
            if(this.ISSUE_DATE!=null && this.ISSUE_DATE.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "issue_date";
                valuesSql+="'"+StringConvert.ToSqlString(this.ISSUE_DATE)+"'";
            }
            if(this.ICID!=null && this.ICID.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "icid";
                valuesSql+=this.ICID;
            }
            if(this.REST_KIND!=null && this.REST_KIND.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "rest_kind";
                valuesSql+=this.REST_KIND;
            }
            // Included whenever it is non-null, so "" is stored as ''.
            if(this.REST_DAYS!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "rest_days";
                valuesSql+="'"+StringConvert.ToSqlString(this.REST_DAYS)+"'";
            }
            if(this.WORKTIME_KIND!=null && this.WORKTIME_KIND.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "worktime_kind";
                valuesSql+=this.WORKTIME_KIND;
            }
            if(this.SHIFT_ID!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "shift_id";
                valuesSql+="'"+StringConvert.ToSqlString(this.SHIFT_ID)+"'";
            }
            if(this.WORK_HRS!=null && this.WORK_HRS.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "work_hrs";
                valuesSql+=this.WORK_HRS;
            }
            // From here on, the money, count and flag columns are appended bare when non-blank,
            // with the text and date exceptions handled as in Update.
            if(this.CARDKIND!=null && this.CARDKIND.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "CardKind";
                valuesSql+=this.CARDKIND;
            }
            if(this.CARD_BALANCE!=null && this.CARD_BALANCE.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "card_balance";
                valuesSql+=this.CARD_BALANCE;
            }
            if(this.CARD_TIMES!=null && this.CARD_TIMES.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "card_times";
                valuesSql+=this.CARD_TIMES;
            }
            if(this.CHARGE_MONEY!=null && this.CHARGE_MONEY.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "charge_money";
                valuesSql+=this.CHARGE_MONEY;
            }
            if(this.CHARGE_DATE!=null && this.CHARGE_DATE.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "charge_date";
                valuesSql+="'"+StringConvert.ToSqlString(this.CHARGE_DATE)+"'";
            }
            if(this.LAST_DATE!=null && this.LAST_DATE.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "last_date";
                valuesSql+="'"+StringConvert.ToSqlString(this.LAST_DATE)+"'";
            }
            if(this.LAST_BALANCE!=null && this.LAST_BALANCE.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "last_balance";
                valuesSql+=this.LAST_BALANCE;
            }
            if(this.OVER_PWD!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "over_pwd";
                valuesSql+="'"+StringConvert.ToSqlString(this.OVER_PWD)+"'";
            }
            // Appended bare here, though Update quotes the same column. A value that is not a
            // valid SQL literal on its own will make this INSERT fail.
            if(this.ACCESS_LEVEL!=null && this.ACCESS_LEVEL.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "access_level";
                valuesSql+=this.ACCESS_LEVEL;
            }
            // Included whenever it is non-null, so "" is stored as ''.
            if(this.ACCESS_PWD!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "access_pwd";
                valuesSql+="'"+StringConvert.ToSqlString(this.ACCESS_PWD)+"'";
            }
            if(this.CARD_SN!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "card_sn";
                valuesSql+="'"+StringConvert.ToSqlString(this.CARD_SN)+"'";
            }
            if(this.CARD_SEQU!=null && this.CARD_SEQU.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "card_sequ";
                valuesSql+=this.CARD_SEQU;
            }
            if(this.MEAL_ORDER!=null && this.MEAL_ORDER.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "meal_order";
                valuesSql+=this.MEAL_ORDER;
            }
            if(this.MEAL_MONEY!=null && this.MEAL_MONEY.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "meal_money";
                valuesSql+=this.MEAL_MONEY;
            }
            if(this.MEAL_TIMES!=null && this.MEAL_TIMES.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "meal_times";
                valuesSql+=this.MEAL_TIMES;
            }
            if(this.DAY_TIMES!=null && this.DAY_TIMES.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "day_times";
                valuesSql+=this.DAY_TIMES;
            }
            if(this.DAY_MONEY!=null && this.DAY_MONEY.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "day_money";
                valuesSql+=this.DAY_MONEY;
            }
            if(this.IS_BLACK!=null && this.IS_BLACK.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "is_black";
                valuesSql+=this.IS_BLACK;
            }
            if(this.IS_WHITE!=null && this.IS_WHITE.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "is_white";
                valuesSql+=this.IS_WHITE;
            }
            if(this.BALANCE_TIME!=null && this.BALANCE_TIME.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "balance_time";
                valuesSql+=this.BALANCE_TIME;
            }
            if(this.DAY_CONSUME!=null && this.DAY_CONSUME.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "day_consume";
                valuesSql+=this.DAY_CONSUME;
            }
            if(this.PRE_BALANCE!=null && this.PRE_BALANCE.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "pre_balance";
                valuesSql+=this.PRE_BALANCE;
            }
            if(this.PRE_SEQU!=null && this.PRE_SEQU.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "pre_sequ";
                valuesSql+=this.PRE_SEQU;
            }
            // Quoted; skipped when blank.
            if(this.PHOTO!=null && this.PHOTO.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "photo";
                valuesSql+="'"+StringConvert.ToSqlString(this.PHOTO)+"'";
            }
            // Included whenever it is non-null; "" is stored as ''.
            if(this.REMARK!=null) {
                sql += ",";
                valuesSql+=",";
                sql += "remark";
                valuesSql+="'"+StringConvert.ToSqlString(this.REMARK)+"'";
            }
            if(this.DAYMAXMONEY!=null && this.DAYMAXMONEY.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "DayMaxMoney";
                valuesSql+=this.DAYMAXMONEY;
            }
            if(this.DAYTIME!=null && this.DAYTIME.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "DayTime";
                valuesSql+=this.DAYTIME;
            }
            if(this.TIMEMAXMONEY!=null && this.TIMEMAXMONEY.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "TimeMaxMoney";
                valuesSql+=this.TIMEMAXMONEY;
            }
            if(this.DAYTOTALMONEY!=null && this.DAYTOTALMONEY.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "DayTotalMoney";
                valuesSql+=this.DAYTOTALMONEY;
            }
            if(this.DAYTOTALTIME!=null && this.DAYTOTALTIME.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "DayTotalTime";
                valuesSql+=this.DAYTOTALTIME;
            }
            // Final column; its value closes the values list before the closing parenthesis is
            // added.
            if(this.ISOVER_TIME!=null && this.ISOVER_TIME.Trim().Length!=0) {
                sql += ",";
                valuesSql+=",";
                sql += "isOver_time";
                valuesSql+=this.ISOVER_TIME;
            }
            // valuesSql starts with ") VALUES (", so joining closes the column list and opens the
            // values list in a single step.
            sql+=valuesSql+")";
            // Only execution is guarded. On failure the error is reported and false is returned,
            // but EMP_ID keeps the generated key that was never stored.
            try {
                BusinessParams.EastRiverDBAccess.ExecNonQuery(sql);
                bSuccess = true;
             }catch(Exception e) {
                ProcessException("插入记录失败", e.Message);
             }
            return bSuccess;
        }

        /// <summary>
        /// 根据数据集插入数据记录
        /// </summary>
        /// <param name="dv">待插入数据集</param>
        ///<returns>返回值为bool类型，初始为false，当插入操作成功时返回true</returns>
        public virtual bool InsertRows(DataView dv) {
            // Stays false unless every row is inserted and the commit call returns.
            bool bSuccess = false;
            // Builds the column list the same way as UpdateRows, intersecting
            // EREmployeeEnColumn.Columns with the view's columns.
            try {
                //根据有效列造实体列数组
                ArrayList col = new ArrayList();
                for(int i=0;i<EREmployeeEnColumn.Columns.Length;i++) {
                    if(dv.Table.Columns[EREmployeeEnColumn.Columns[i]]!=null) {
                        col.Add(EREmployeeEnColumn.Columns[i]);
                    }
                }
                //启动事务
                BusinessParams.EastRiverDBAccess.BeginTransaction();

                //
                //insert操作
                //
                string sql;
                // The view's RowStateFilter is not changed here, so every row the view currently
                // shows is inserted, whatever its row state. Under the default CurrentRows filter,
                // that includes unchanged and modified rows as well as added ones.
                for(int i=0;i<dv.Count;i++) {
                    sql = "INSERT INTO employee (";
                    for(int j=0;j<col.Count;j++) {
                        if(j>0) {
                            sql+= ",";
                        }
                        sql +=col[j];
                    }
                    sql +=") VALUES (";
                    // Both null and empty keys are filled from NewID. A DBNull cell also gives an
                    // empty string through ToString. The generated key is written back into the
                    // caller's row.
                    if(dv[i]["emp_id"]==null || dv[i]["emp_id"].ToString().Length==0) dv[i]["emp_id"] = this.NewID;
                    for(int j=0;j<col.Count;j++) {
                        if(j>0) {
                            sql+= ",";
                        }
                        // Blank cells become NULL; other values are quoted after
                        // StringConvert.ToSqlString, without trimming.
                        if(dv[i][col[j].ToString()].ToString().Trim().Length==0) {
                            sql +="null";
                        }
                        else {
                            sql+="'"+StringConvert.ToSqlString(dv[i][col[j].ToString()].ToString())+"'";
                        }

                    }
                    sql +=")";
                    // 回写当前行
                    BusinessParams.EastRiverDBAccess.ExecNonQuery(sql);
                }
                // 提交
                BusinessParams.EastRiverDBAccess.EndTransaction(true);
                // Any failed row, including the last, sends control to the catch block and rolls
                // back every insert made so far.
                bSuccess = true;
            } catch(Exception e) {
                // 回滚
                BusinessParams.EastRiverDBAccess.EndTransaction(false);
                // The rollback call comes first, then the error report. Keys already written back
                // into the view's rows stay there.
                ProcessException("新增多条记录失败", e.Message);
            }
            return bSuccess;
        }
    }
}
