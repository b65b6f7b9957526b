namespace eval.business.bi  { 
	/// <summary>
	/// 提供对字段的中文名称的访问
	/// </summary>
	public struct EmployeeCnColumn
	{
		/// <summary>
		/// 部门名称
		/// </summary>
		public const string DEPTNAME = "部门名称";
		/// <summary>
		/// 员工编号
		/// </summary>
		public const string EMPLOYEEID = "员工编号";
		/// <summary>
		/// 员工工号
		/// </summary>
		public const string EMPLOYEENO = "员工工号";
		/// <summary>
		/// 员工姓名
		/// </summary>
		public const string EMPLOYEENAME = "员工姓名";
		/// <summary>
		/// 身分证号码
		/// </summary>
		public const string IDCARDNO = "身分证号码";
		/// <summary>
		/// 暂住证号码
		/// </summary>
		public const string TEMPIDCARDNO = "暂住证号码";
		/// <summary>
		/// 生日
		/// </summary>
		public const string BIRTHDAY = "生日";
		/// <summary>
		/// 民族
		/// </summary>
		public const string PEOPLE = "民族";
		/// <summary>
		/// 婚姻状况
		/// </summary>
		public const string MARRIAGE = "婚姻状况";
		/// <summary>
		/// 政治面貌
		/// </summary>
		public const string POLITICS = "政治面貌";
		/// <summary>
		/// 籍贯
		/// </summary>
		public const string BIRTHPLACE = "籍贯";
		/// <summary>
		/// 毕业院校
		/// </summary>
		public const string LASTSCHOOL = "毕业院校";
		/// <summary>
		/// 专业
		/// </summary>
		public const string MAJOR = "专业";
		/// <summary>
		/// 学历
		/// </summary>
		public const string DEGREE = "学历";
		/// <summary>
		/// 照片编号
		/// </summary>
		public const string PICTUREID = "照片编号";
		/// <summary>
		/// 部门编号
		/// </summary>
		public const string DEPTID = "部门编号";
		/// <summary>
		/// 职位名称
		/// </summary>
		public const string POSITIONNAME = "职位名称";
		/// <summary>
		/// 职位津贴
		/// </summary>
		public const string POSITIONPAY = "职位津贴";
		/// <summary>
		/// 职称
		/// </summary>
		public const string TITLE = "职称";
		/// <summary>
		/// 工种类型
		/// </summary>
		public const string POSITIONTYPE = "工种类型";
		/// <summary>
		/// 开始日期
		/// </summary>
		public const string STARTDATE = "开始日期";
		/// <summary>
		/// 工龄
		/// </summary>
		public const string SERVICELENGTH = "工龄";
		/// <summary>
		/// 基本工资
		/// </summary>
		public const string BASESALARY = "基本工资";
		/// <summary>
		/// 手机
		/// </summary>
		public const string MOBILE = "手机";
		/// <summary>
		/// 联系电话
		/// </summary>
		public const string TELEPHONE = "联系电话";
		/// <summary>
		/// 电子邮件
		/// </summary>
		public const string EMAIL = "电子邮件";
		/// <summary>
		/// 联系地址
		/// </summary>
		public const string CONTACTADDRESS = "联系地址";
		/// <summary>
		/// 家庭地址
		/// </summary>
		public const string ADDRESS = "家庭地址";
		/// <summary>
		/// 其它联系方式
		/// </summary>
		public const string OTHERCONTACT = "其它联系方式";
		/// <summary>
		/// 描述
		/// </summary>
		public const string DESCRIPTION = "描述";
		/// <summary>
		/// 状态
		/// </summary>
		public const string STATUS = "状态";
		/// <summary>
		/// 性别
		/// </summary>
		public const string SEX = "性别";


		/// <summary>
		/// 提供对字段的中文名称的数组访问
		/// </summary>
		public static readonly string[] Columns = 
		{
			"部门名称",
			"员工编号",
			"员工工号",
			"员工姓名",
			"身分证号码",
			"暂住证号码",
			"生日",
			"民族",
			"婚姻状况",
			"政治面貌",
			"籍贯",
			"毕业院校",
			"专业",
			"学历",
			"照片编号",
			"部门编号",
			"职位名称",
			"职位津贴",
			"职称",
			"工种类型",
			"开始日期",
			"工龄",
			"基本工资",
			"手机",
			"联系电话",
			"电子邮件",
			"联系地址",
			"家庭地址",
			"其它联系方式",
			"描述",
			"状态",
			"性别"
		};
	}
}
