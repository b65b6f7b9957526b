namespace eval.business.bi  { 
	/// <summary>
	/// 提供对字段的中文名称的访问
	/// </summary>
	public struct Evaluationaccount_deptCnColumn
	{
		/// <summary>
		/// 编号
		/// </summary>
		public const string EVALUATIONACCOUNT_DEPTID = "编号";
		/// <summary>
		/// 模板编号
		/// </summary>
		public const string EVALUATIONACCOUNTID = "模板编号";
		/// <summary>
		/// 部门编号
		/// </summary>
		public const string DEPTID = "部门编号";


		/// <summary>
		/// 提供对字段的中文名称的数组访问
		/// </summary>
		public static readonly string[] Columns = 
		{
			"编号",
			"模板编号",
			"部门编号"
		};
	}
}
