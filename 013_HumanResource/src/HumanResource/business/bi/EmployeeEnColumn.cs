/*
 * Two parallel sets of string constants describe the employee record's columns. EmployeeEnColumn
 * holds the lowercase column keys and EmployeeCnColumn holds the Chinese display label for each
 * key, with matching constant names in both structs. Each struct's Columns array lists its 47
 * constants in the same order, so index i in one array pairs with index i in the other. Code can
 * walk EmployeeEnColumn.Columns to pick columns present in a table, then take the label at the
 * same position. Adding, removing or reordering a column means editing both structs and both
 * arrays together.
 */
namespace humanresource.business.bi
{
	/// <summary>
	/// EmployeeEnColumn 员工资料 的摘要说明
	/// </summary>
	public struct EmployeeEnColumn
	{
		 /// <summary>
		 /// Values are the lowercase column keys, spelled exactly as the field names they are
		 /// matched against. Because these are const, callers compile the literal into their own
		 /// code, so changing a value needs those callers rebuilt.
		 /// </summary>
		 public const string EMPLOYEEID = "employeeid";
		 public const string EMPLOYEENO = "employeeno";
		 public const string EMPLOYEENAME = "employeename";
		 public const string ICCARDNO = "iccardno";
		 public const string SEX = "sex";
		 public const string IDCARDNO = "idcardno";
		 public const string HASSALARY = "hassalary";
		 public const string BIRTHDAY = "birthday";
		 public const string PEOPLE = "people";
		 public const string MARRIAGE = "marriage";
		 public const string POLITICS = "politics";
		 public const string BIRTHPLACE = "birthplace";
		 public const string LASTSCHOOL = "lastschool";
		 public const string MAJOR = "major";
		 public const string DEGREE = "degree";
		 public const string PICTUREID = "pictureid";
		 public const string DEPTID = "deptid";
		 public const string POSITIONNAME = "positionname";
		 public const string POSITIONPAY = "positionpay";
		 public const string POSITIONPAYFACTOR = "positionpayfactor";
		 public const string TITLE = "title";
		 public const string POSITIONTYPE = "positiontype";
		 public const string EMPLOYEETYPE = "employeetype";
		 public const string STARTDATE = "startdate";
		 public const string SERVICELENGTH = "servicelength";
		 public const string BASESALARY = "basesalary";
		 public const string BASESALARYFACTOR = "basesalaryfactor";
		 public const string MOBILE = "mobile";
		 public const string TELEPHONE = "telephone";
		 public const string EMAIL = "email";
		 public const string CONTACTADDRESS = "contactaddress";
		 public const string ADDRESS = "address";
		 public const string OTHERCONTACT = "othercontact";
		 public const string DESCRIPTION = "description";
		 public const string OUTDATE = "outdate";
		 public const string LEAVETYPE = "leavetype";
		 public const string LEAVECAUSE = "leavecause";
		 public const string STATUS = "status";
		 /// <summary>
		 /// OID is kept apart from EMPLOYEEID; its Chinese label is a sequence number, not the
		 /// employee key.
		 /// </summary>
		 public const string OID = "oid";
		 public const string BLOODTYPE = "bloodtype";
		 public const string COMPUTERLEVEL = "computerlevel";
		 public const string FOREIGNLANGUAGE = "foreignlanguage";
		 public const string LANGUAGELEVEL = "languagelevel";
		 public const string URGENTCONTACT = "urgentcontact";
		 public const string URGENTPERSON = "urgentperson";
		 public const string SOURCEWORKER = "sourceworker";
		 public const string PASSEDDATE = "passeddate";
		  
		  /// <summary>
		  /// Order is significant: it must match EmployeeCnColumn.Columns one for one so a position
		  /// maps a key to its label. Code that builds SQL column lists from this array emits
		  /// columns in this order.
		  /// </summary>
		  public static readonly string[] Columns = new string[] {
			 EMPLOYEEID,
			 EMPLOYEENO,
			 EMPLOYEENAME,
			 ICCARDNO,
			 SEX,
			 IDCARDNO,
			 HASSALARY,
			 BIRTHDAY,
			 PEOPLE,
			 MARRIAGE,
			 POLITICS,
			 BIRTHPLACE,
			 LASTSCHOOL,
			 MAJOR,
			 DEGREE,
			 PICTUREID,
			 DEPTID,
			 POSITIONNAME,
			 POSITIONPAY,
			 POSITIONPAYFACTOR,
			 TITLE,
			 POSITIONTYPE,
			 EMPLOYEETYPE,
			 STARTDATE,
			 SERVICELENGTH,
			 BASESALARY,
			 BASESALARYFACTOR,
			 MOBILE,
			 TELEPHONE,
			 EMAIL,
			 CONTACTADDRESS,
			 ADDRESS,
			 OTHERCONTACT,
			 DESCRIPTION,
			 OUTDATE,
			 LEAVETYPE,
			 LEAVECAUSE,
			 STATUS,
			 OID,
			 BLOODTYPE,
			 COMPUTERLEVEL,
			 FOREIGNLANGUAGE,
			 LANGUAGELEVEL,
			 URGENTCONTACT,
			 URGENTPERSON,
			 SOURCEWORKER,
			 PASSEDDATE
		 };
	}


	/// <summary>
	/// Holds the display label for each key in EmployeeEnColumn under the same constant name, so
	/// EmployeeEnColumn.SEX and EmployeeCnColumn.SEX describe the same column.
	/// </summary>
	public struct EmployeeCnColumn
	{
		/// <summary>
		/// Labels are display text only and are not used as column keys.
		/// </summary>
		public const string EMPLOYEEID = "员工编号";
		public const string EMPLOYEENO = "员工工号";
		public const string EMPLOYEENAME = "员工姓名";
		public const string ICCARDNO = "员工卡号";
		public const string SEX = "性别";
		public const string IDCARDNO = "身份证号码";
		public const string HASSALARY = "是否住宿";
		public const string BIRTHDAY = "出生年月";
		public const string PEOPLE = "民族";
		public const string MARRIAGE = "婚姻状况";
		public const string POLITICS = "政治面貌";
		public const string BIRTHPLACE = "籍贯";
		public const string LASTSCHOOL = "毕业院校";
		public const string MAJOR = "专业";
		public const string DEGREE = "学历";
		public const string PICTUREID = "照片编号";
		public const string DEPTID = "部门编号";
		public const string POSITIONNAME = "职务";
		public const string POSITIONPAY = "职务工资";
		public const string POSITIONPAYFACTOR = "职务工资系数";
		public const string TITLE = "职称";
		public const string POSITIONTYPE = "工种";
		public const string EMPLOYEETYPE = "员工类型";
		public const string STARTDATE = "入司日期";
		public const string SERVICELENGTH = "工龄";
		public const string BASESALARY = "基本工资";
		public const string BASESALARYFACTOR = "效益系数";
		public const string MOBILE = "手机";
		public const string TELEPHONE = "电话";
		public const string EMAIL = "电子邮箱";
		public const string CONTACTADDRESS = "联系住址";
		public const string ADDRESS = "家庭住址";
		public const string OTHERCONTACT = "其他联系";
		public const string DESCRIPTION = "备注";
		public const string OUTDATE = "离职日期";
		public const string LEAVETYPE = "离职类型";
		public const string LEAVECAUSE = "离职备注";
		public const string STATUS = "员工状态";
		public const string OID = "序号";
		public const string BLOODTYPE = "血型";
		public const string COMPUTERLEVEL = "计算机等级";
		public const string FOREIGNLANGUAGE = "外语语种";
		public const string LANGUAGELEVEL = "外语等级";
		public const string URGENTCONTACT = "紧急联系电话";
		public const string URGENTPERSON = "紧急联系人";
		public const string SOURCEWORKER = "员工来源";
		public const string PASSEDDATE = "转正日期";
		/// <summary>
		/// Same 47 entries in the same order as EmployeeEnColumn.Columns; keep the two arrays
		/// aligned.
		/// </summary>
		public static readonly string[] Columns = new string[] {
			 EMPLOYEEID,
			 EMPLOYEENO,
			 EMPLOYEENAME,
			 ICCARDNO,
			 SEX,
			 IDCARDNO,
			 HASSALARY,
			 BIRTHDAY,
			 PEOPLE,
			 MARRIAGE,
			 POLITICS,
			 BIRTHPLACE,
			 LASTSCHOOL,
			 MAJOR,
			 DEGREE,
			 PICTUREID,
			 DEPTID,
			 POSITIONNAME,
			 POSITIONPAY,
			 POSITIONPAYFACTOR,
			 TITLE,
			 POSITIONTYPE,
			 EMPLOYEETYPE,
			 STARTDATE,
			 SERVICELENGTH,
			 BASESALARY,
			 BASESALARYFACTOR,
			 MOBILE,
			 TELEPHONE,
			 EMAIL,
			 CONTACTADDRESS,
			 ADDRESS,
			 OTHERCONTACT,
			 DESCRIPTION,
			 OUTDATE,
			 LEAVETYPE,
			 LEAVECAUSE,
			 STATUS,
			 OID,
			 BLOODTYPE,
			 COMPUTERLEVEL,
			 FOREIGNLANGUAGE,
			 LANGUAGELEVEL,
			 URGENTCONTACT,
			 URGENTPERSON,
			 SOURCEWORKER,
			 PASSEDDATE};
	}
	
}
