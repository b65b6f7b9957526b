namespace eval.business.bi  { 
	/// <summary>
	/// 提供对字段的英文名称的访问
	/// </summary>
		public struct EmployeeEnColumn
	{
		/// <summary>
		/// deptname
		/// </summary>
		public const string DEPTNAME = "deptname";
		/// <summary>
		/// employeeid
		/// </summary>
		public const string EMPLOYEEID = "employeeid";
		/// <summary>
		/// employeeno
		/// </summary>
		public const string EMPLOYEENO = "employeeno";
		/// <summary>
		/// employeename
		/// </summary>
		public const string EMPLOYEENAME = "employeename";
		/// <summary>
		/// idcardno
		/// </summary>
		public const string IDCARDNO = "idcardno";
		/// <summary>
		/// tempidcardno
		/// </summary>
		public const string TEMPIDCARDNO = "tempidcardno";
		/// <summary>
		/// birthday
		/// </summary>
		public const string BIRTHDAY = "birthday";
		/// <summary>
		/// people
		/// </summary>
		public const string PEOPLE = "people";
		/// <summary>
		/// marriage
		/// </summary>
		public const string MARRIAGE = "marriage";
		/// <summary>
		/// politics
		/// </summary>
		public const string POLITICS = "politics";
		/// <summary>
		/// birthplace
		/// </summary>
		public const string BIRTHPLACE = "birthplace";
		/// <summary>
		/// lastschool
		/// </summary>
		public const string LASTSCHOOL = "lastschool";
		/// <summary>
		/// major
		/// </summary>
		public const string MAJOR = "major";
		/// <summary>
		/// degree
		/// </summary>
		public const string DEGREE = "degree";
		/// <summary>
		/// pictureid
		/// </summary>
		public const string PICTUREID = "pictureid";
		/// <summary>
		/// deptid
		/// </summary>
		public const string DEPTID = "deptid";
		/// <summary>
		/// positionname
		/// </summary>
		public const string POSITIONNAME = "positionname";
		/// <summary>
		/// positionpay
		/// </summary>
		public const string POSITIONPAY = "positionpay";
		/// <summary>
		/// title
		/// </summary>
		public const string TITLE = "title";
		/// <summary>
		/// positiontype
		/// </summary>
		public const string POSITIONTYPE = "positiontype";
		/// <summary>
		/// startdate
		/// </summary>
		public const string STARTDATE = "startdate";
		/// <summary>
		/// servicelength
		/// </summary>
		public const string SERVICELENGTH = "servicelength";
		/// <summary>
		/// basesalary
		/// </summary>
		public const string BASESALARY = "basesalary";
		/// <summary>
		/// mobile
		/// </summary>
		public const string MOBILE = "mobile";
		/// <summary>
		/// telephone
		/// </summary>
		public const string TELEPHONE = "telephone";
		/// <summary>
		/// email
		/// </summary>
		public const string EMAIL = "email";
		/// <summary>
		/// contactaddress
		/// </summary>
		public const string CONTACTADDRESS = "contactaddress";
		/// <summary>
		/// address
		/// </summary>
		public const string ADDRESS = "address";
		/// <summary>
		/// othercontact
		/// </summary>
		public const string OTHERCONTACT = "othercontact";
		/// <summary>
		/// description
		/// </summary>
		public const string DESCRIPTION = "description";
		/// <summary>
		/// status
		/// </summary>
		public const string STATUS = "status";
		/// <summary>
		/// sex
		/// </summary>
		public const string SEX = "sex";


		/// <summary>
		/// 提供对字段的英文名称的数组访问
		/// </summary>
		public static readonly string[] Columns = 
		{
			"deptname",
			"employeeid",
			"employeeno",
			"employeename",
			"idcardno",
			"tempidcardno",
			"birthday",
			"people",
			"marriage",
			"politics",
			"birthplace",
			"lastschool",
			"major",
			"degree",
			"pictureid",
			"deptid",
			"positionname",
			"positionpay",
			"title",
			"positiontype",
			"startdate",
			"servicelength",
			"basesalary",
			"mobile",
			"telephone",
			"email",
			"contactaddress",
			"address",
			"othercontact",
			"description",
			"status",
			"sex"
	        };
	}
}
