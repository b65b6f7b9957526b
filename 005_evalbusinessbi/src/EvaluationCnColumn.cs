namespace eval.business.bi  { 
	/// <summary>
	/// 提供对字段的中文名称的访问
	/// </summary>
	public struct EvaluationCnColumn
	{
		/// <summary>
		/// 考核表编号
		/// </summary>
		public const string EVALUATIONID = "考核表编号";
		/// <summary>
		/// 模板编号
		/// </summary>
		public const string EVALUATIONACCOUNTID = "模板编号";
		/// <summary>
		/// 考核表名称
		/// </summary>
		public const string EVALUATIONNAME = "考核表名称";
		/// <summary>
		/// 生效日期
		/// </summary>
		public const string EFFECTIVEDATE = "生效日期";
		/// <summary>
		/// 失效日期
		/// </summary>
		public const string EXPIRATIONDATE = "失效日期";
		/// <summary>
		/// 开始日期
		/// </summary>
		public const string STARTDATE = "开始日期";
		/// <summary>
		/// 结束日期
		/// </summary>
		public const string ENDDATE = "结束日期";
		/// <summary>
		/// 状态
		/// </summary>
		public const string STATUS = "状态";
		/// <summary>
		/// 备注
		/// </summary>
		public const string DESCRIPTION = "备注";


		/// <summary>
		/// 提供对字段的中文名称的数组访问
		/// </summary>
		public static readonly string[] Columns = 
		{
			"",
			"",
			"考核表名称",
			"生效日期",
			"失效日期",
			"开始日期",
			"",
			"状态",
			"备注"
		};
	}
}
