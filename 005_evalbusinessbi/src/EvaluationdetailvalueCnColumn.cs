namespace eval.business.bi  { 
	/// <summary>
	/// 提供对字段的中文名称的访问
	/// </summary>
	public struct EvaluationdetailvalueCnColumn
	{
		/// <summary>
		/// 细则记录编号
		/// </summary>
		public const string EVALUATIONDETAILVALUEID = "细则记录编号";
		/// <summary>
		/// 考核表编号
		/// </summary>
		public const string EVALUATIONID = "考核表编号";
		/// <summary>
		/// 记录日期
		/// </summary>
		public const string EVALUATIONDATE = "记录日期";
		/// <summary>
		/// 对象编号
		/// </summary>
		public const string OBJECTID = "对象编号";
		/// <summary>
		/// 指标编号
		/// </summary>
		public const string INDICATORID = "指标编号";
		/// <summary>
		/// 细则内容
		/// </summary>
		public const string DETAILNAME = "细则内容";
		/// <summary>
		/// 标准值
		/// </summary>
		public const string ETAILVALUE = "标准值";
		/// <summary>
		/// 考核人
		/// </summary>
		public const string ASSESSOR = "考核人";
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
			"记录日期",
			"",
			"指标编号",
			"",
			"标准值",
			"考核人",
			"状态",
			"备注"
		};
	}
}
