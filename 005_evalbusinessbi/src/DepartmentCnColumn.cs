namespace eval.business.bi  { 
	/// <summary>
	/// 提供对字段的中文名称的访问
	/// </summary>
	public struct DepartmentCnColumn
	{
		/// <summary>
		/// 部门编号
		/// </summary>
		public const string DEPTID = "部门编号";
		/// <summary>
		/// 部门名称
		/// </summary>
		public const string DEPTNAME = "部门名称";
		/// <summary>
		/// 上级部门编号
		/// </summary>
		public const string PARENTDEPTID = "上级部门编号";
		/// <summary>
		/// 部门经理
		/// </summary>
		public const string MANAGER = "部门经理";
		/// <summary>
		/// 部门电话
		/// </summary>
		public const string TELEPHONE = "部门电话";
		/// <summary>
		/// 描述
		/// </summary>
		public const string DESCRIPTION = "描述";
		/// <summary>
		/// 状态
		/// </summary>
		public const string STATUS = "状态";


		/// <summary>
		/// 提供对字段的中文名称的数组访问
		/// </summary>
		public static readonly string[] Columns = 
		{
			"部门编号",
			"部门名称",
			"上级部门编号",
			"部门经理",
			"部门电话",
			"描述",
			"状态"
		};
	}
}
