namespace eval.business.bi  { 
	/// <summary>
	/// 提供对字段的英文名称的访问
	/// </summary>
		public struct DepartmentEnColumn
	{
		/// <summary>
		/// deptid
		/// </summary>
		public const string DEPTID = "deptid";
		/// <summary>
		/// deptname
		/// </summary>
		public const string DEPTNAME = "deptname";
		/// <summary>
		/// parentdeptid
		/// </summary>
		public const string PARENTDEPTID = "parentdeptid";
		/// <summary>
		/// manager
		/// </summary>
		public const string MANAGER = "manager";
		/// <summary>
		/// telephone
		/// </summary>
		public const string TELEPHONE = "telephone";
		/// <summary>
		/// description
		/// </summary>
		public const string DESCRIPTION = "description";
		/// <summary>
		/// status
		/// </summary>
		public const string STATUS = "status";


		/// <summary>
		/// 提供对字段的英文名称的数组访问
		/// </summary>
		public static readonly string[] Columns = 
		{
			"deptid",
			"deptname",
			"parentdeptid",
			"manager",
			"telephone",
			"description",
			"status"
	        };
	}
}
