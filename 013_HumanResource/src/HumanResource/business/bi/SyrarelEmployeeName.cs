/*
 * Names the 63 columns of the access-control employee table twice, in two structs whose constants
 * have identical names and values, and lists each set in a Columns array. The fields are const
 * strings, so their values are copied into calling code at compile time, and callers in other
 * assemblies must be rebuilt to see a change. Both Columns arrays keep declaration order, so
 * position i names the same column in each, and code can walk one array while indexing the other.
 */
namespace humanresource.business.bi
{
    /// <summary>
    /// 中控员工表英文字段名
    /// </summary>
	public struct SyrarelEmployeeEnColumn
	{
		/// <summary>
		/// The values are the exact database column names, mostly lower case with underscores, so
		/// any code that finds a column through these constants depends on that spelling.
		/// </summary>
		public const string EMP_ID="emp_id";//员工编号
		public const string CARD_ID="card_id";//卡号
		public const string EMP_FNAME="emp_fname";//员工姓名
		public const string KIND="kind";//员工类型
		public const string ID_CARD="id_card";//身份证号
		public const string NO_SIGN="no_sign";//工号
        public const string DEPART_ID = "depart_id";//部门编号，但保存个人的姓名
        public const string JOB_ID = "job_id";//职务编号

		public const string RULE_ID="rule_id";//班次编号
		public const string EDU_ID="edu_id";//学历编号
		public const string NATIVE_ID="native_id";//籍贯
		public const string NATION_ID="nation_id";//民族编号
		public const string STATUS_ID="status_id";//政治面貌
		public const string PUT_UP="put_up";//任职类别，主要指职工、承包商等
		public const string DORM_ID="dorm_id";//宿舍门禁ID
		public const string BED_ID="bed_id";//床位ID
		public const string GROUP_ID="group_id";//班组编号
		public const string BIRTH_DATE="birth_date";//出生日期
		public const string HIRE_DATE="hire_date";//入厂日期
		/// <summary>
		/// CARDBEG_DATE and CARDEND_DATE only name the two bounds of the card's valid period;
		/// nothing here fixes their format or requires the begin date to come before the end date.
		/// </summary>
		public const string CARDBEG_DATE="cardbeg_date";//卡生效日期
		public const string CARDEND_DATE="cardend_date";//卡失效日期
		public const string LEAVE_DATE="leave_date";//离厂日期
		/// <summary>
		/// JOIN_DATE, TEMP_MONTH and LEAVE_CAUSE are marked unused, but they still hold their
		/// declared positions in both Columns arrays, so removing one would shift every later
		/// index.
		/// </summary>
		public const string JOIN_DATE="join_date";//考核时间(不用了)
		public const string TEMP_MONTH="temp_month";//试用月数(不用了)
		public const string ISWAIT="iswait";//是否待岗

		public const string DIMISSION_TYPE_ID="dimission_type_id";//离厂类别
		public const string SEX="sex";//性别
		public const string MARRIAGE="marriage";//婚姻状况
		public const string EMAIL="email";//email地址
		public const string PHONE_CODE="phone_code";//联系电话
		public const string ADDRESS="address";//居住地址
		public const string POST_CODE="post_code";//邮政编码
		public const string HANDER_CODE="hander_code";//手机号码
		public const string HTTP_ADDRESS="http_address";//网址
		public const string LINK_MAN="link_man";//联系人
		public const string LEAVE_CAUSE="leave_cause";//离厂原因（不用了）
		public const string SHIFTS="shifts";//岗位
		public const string ISSUED="issued";//发卡控制
		public const string ISSUE_DATE="issue_date";//发卡时间
		public const string ACCESS_LEVEL="access_level";//门禁方式
		public const string ACCESS_PWD="access_pwd";//门禁密码
		public const string FORCE_PWD="force_pwd";//胁迫密码
		public const string CARD_SN="card_sn";//序列号码

		public const string PHOTO="photo";//照片
		/// <summary>
		/// isPatrol is the only value that contains an upper-case letter; keep it exactly as
		/// written wherever column names are compared with case-sensitive string equality.
		/// </summary>
		public const string ISPATROL="isPatrol";//是否巡查人
		public const string DOOR_CARD="door_card";//门卡号码
		public const string OP_DATE="op_date";//操作时间
		public const string OP_USER="op_user";//操作用户
		public const string RETURNCARD_ID="returncard_id";//归还卡状态
		public const string RETURNCARD_DATE="returncard_date";//归还卡时间
		public const string LEAVE_TEXT="leave_text";//离厂原因
		/// <summary>
		/// def0 to def9 are generic column names whose meaning is recorded only in the trailing
		/// notes; the column names say nothing about overtime, equipment or subsidies, so these
		/// notes are the only record of what each def column holds.
		/// </summary>
		public const string DEF0="def0";//加班月初值
		public const string DEF1="def1";//加班月末值
		public const string DEF2="def2";//加班总计（当月加班时间）
		public const string DEF3="def3";//设备月初值
		public const string DEF4="def4";//设备月初值
		public const string DEF5="def5";//设备总计
		public const string DEF6="def6";//设备服务结束日期
		public const string DEF7="def7";//补贴额
		public const string DEF8="def8";//应该的补贴额
		public const string DEF9="def9";//防护服编号
		public const string REMARK="remark";//生产线编号（先临时用着吧）
		public const string IDENCOMPANY="idencompany";//证件签发机关 

        /// <summary>
        /// Lists all 63 constants above, each once, in declaration order: DEF0 to DEF9 are at
        /// zero-based positions 51 to 60, and IDENCOMPANY is last at 62. A new constant is left out
        /// of any loop over this array unless it is appended here and at the same place in
        /// SyrarelEmployeeCnColumn.Columns.
        /// </summary>
        public static readonly string[] Columns = {EMP_ID,CARD_ID,EMP_FNAME,KIND,ID_CARD,NO_SIGN,DEPART_ID,JOB_ID
                                         ,RULE_ID,EDU_ID,NATIVE_ID,NATION_ID,STATUS_ID,PUT_UP,DORM_ID,BED_ID,GROUP_ID
                                         ,BIRTH_DATE,HIRE_DATE,CARDBEG_DATE,CARDEND_DATE,LEAVE_DATE,JOIN_DATE,TEMP_MONTH,ISWAIT
                                         ,DIMISSION_TYPE_ID,SEX,MARRIAGE,EMAIL,PHONE_CODE,ADDRESS,POST_CODE,HANDER_CODE
                                         ,HTTP_ADDRESS,LINK_MAN,LEAVE_CAUSE,SHIFTS,ISSUED,ISSUE_DATE,ACCESS_LEVEL,ACCESS_PWD
                                         ,FORCE_PWD,CARD_SN,PHOTO,ISPATROL,DOOR_CARD,OP_DATE,OP_USER,RETURNCARD_ID,RETURNCARD_DATE
                                         ,LEAVE_TEXT,DEF0,DEF1,DEF2,DEF3,DEF4,DEF5,DEF6,DEF7,DEF8,DEF9,REMARK,
                                         IDENCOMPANY};
    }

    //中控员工表中文字段名
    public struct SyrarelEmployeeCnColumn
    {

        /// <summary>
        /// The values below are the same lower-case English column names as in
        /// SyrarelEmployeeEnColumn and contain no Chinese text, so a Chinese caption is not
        /// available from this struct.
        /// </summary>
        public const string EMP_ID = "emp_id";//员工编号
        public const string CARD_ID = "card_id";//卡号
        public const string EMP_FNAME = "emp_fname";//员工姓名
        public const string KIND = "kind";//员工类型
        public const string ID_CARD = "id_card";//身份证号
        public const string NO_SIGN = "no_sign";//工号
        public const string DEPART_ID = "depart_id";//部门编号，但保存个人的姓名
        public const string JOB_ID = "job_id";//职务编号

        public const string RULE_ID = "rule_id";//班次编号
        public const string EDU_ID = "edu_id";//学历编号
        public const string NATIVE_ID = "native_id";//籍贯
        public const string NATION_ID = "nation_id";//民族编号
        public const string STATUS_ID = "status_id";//政治面貌
        public const string PUT_UP = "put_up";//任职类别，主要指职工、承包商等
        public const string DORM_ID = "dorm_id";//宿舍门禁ID
        public const string BED_ID = "bed_id";//床位ID
        public const string GROUP_ID = "group_id";//班组编号
        public const string BIRTH_DATE = "birth_date";//出生日期
        public const string HIRE_DATE = "hire_date";//入厂日期
        public const string CARDBEG_DATE = "cardbeg_date";//卡生效日期
        public const string CARDEND_DATE = "cardend_date";//卡失效日期
        public const string LEAVE_DATE = "leave_date";//离厂日期
        public const string JOIN_DATE = "join_date";//考核时间(不用了)
        public const string TEMP_MONTH = "temp_month";//试用月数(不用了)
        public const string ISWAIT = "iswait";//是否待岗

        public const string DIMISSION_TYPE_ID = "dimission_type_id";//离厂类别
        public const string SEX = "sex";//性别
        public const string MARRIAGE = "marriage";//婚姻状况
        public const string EMAIL = "email";//email地址
        public const string PHONE_CODE = "phone_code";//联系电话
        public const string ADDRESS = "address";//居住地址
        public const string POST_CODE = "post_code";//邮政编码
        public const string HANDER_CODE = "hander_code";//手机号码
        public const string HTTP_ADDRESS = "http_address";//网址
        public const string LINK_MAN = "link_man";//联系人
        public const string LEAVE_CAUSE = "leave_cause";//离厂原因（不用了）
        public const string SHIFTS = "shifts";//岗位
        public const string ISSUED = "issued";//发卡控制
        public const string ISSUE_DATE = "issue_date";//发卡时间
        public const string ACCESS_LEVEL = "access_level";//门禁方式
        public const string ACCESS_PWD = "access_pwd";//门禁密码
        public const string FORCE_PWD = "force_pwd";//胁迫密码
        public const string CARD_SN = "card_sn";//序列号码

        public const string PHOTO = "photo";//照片
        public const string ISPATROL = "isPatrol";//是否巡查人
        public const string DOOR_CARD = "door_card";//门卡号码
        public const string OP_DATE = "op_date";//操作时间
        public const string OP_USER = "op_user";//操作用户
        public const string RETURNCARD_ID = "returncard_id";//归还卡状态
        public const string RETURNCARD_DATE = "returncard_date";//归还卡时间
        public const string LEAVE_TEXT = "leave_text";//离厂原因
        /// <summary>
        /// These DEF notes describe the same def0 to def9 columns as the notes in
        /// SyrarelEmployeeEnColumn, so an edit to one set has to be repeated in the other.
        /// </summary>
        public const string DEF0 = "def0";//加班月初值
        public const string DEF1 = "def1";//加班月末值
        public const string DEF2 = "def2";//加班总计（当月加班时间）
        public const string DEF3 = "def3";//设备月初值
        public const string DEF4 = "def4";//设备月初值
        public const string DEF5 = "def5";//设备总计
        public const string DEF6 = "def6";//设备服务结束日期
        public const string DEF7 = "def7";//补贴额
        public const string DEF8 = "def8";//应该的补贴额
        public const string DEF9 = "def9";//防护服编号
        public const string REMARK = "remark";//生产线编号（先临时用着吧）
        /// <summary>
        /// IDENCOMPANY ends both structs and both Columns arrays; a column appended after it leaves
        /// every existing index unchanged.
        /// </summary>
        public const string IDENCOMPANY = "idencompany";//证件签发机关 

        /// <summary>
        /// Every value here is the same as in SyrarelEmployeeEnColumn, and the order of this array
        /// must match that one too.
        /// </summary>
        public static readonly string[] Columns = {EMP_ID,CARD_ID,EMP_FNAME,KIND,ID_CARD,NO_SIGN,DEPART_ID,JOB_ID
                                         ,RULE_ID,EDU_ID,NATIVE_ID,NATION_ID,STATUS_ID,PUT_UP,DORM_ID,BED_ID,GROUP_ID
                                         ,BIRTH_DATE,HIRE_DATE,CARDBEG_DATE,CARDEND_DATE,LEAVE_DATE,JOIN_DATE,TEMP_MONTH,ISWAIT
                                         ,DIMISSION_TYPE_ID,SEX,MARRIAGE,EMAIL,PHONE_CODE,ADDRESS,POST_CODE,HANDER_CODE
                                         ,HTTP_ADDRESS,LINK_MAN,LEAVE_CAUSE,SHIFTS,ISSUED,ISSUE_DATE,ACCESS_LEVEL,ACCESS_PWD
                                         ,FORCE_PWD,CARD_SN,PHOTO,ISPATROL,DOOR_CARD,OP_DATE,OP_USER,RETURNCARD_ID,RETURNCARD_DATE
                                         ,LEAVE_TEXT,DEF0,DEF1,DEF2,DEF3,DEF4,DEF5,DEF6,DEF7,DEF8,DEF9,REMARK,
                                         IDENCOMPANY};
    }

}
