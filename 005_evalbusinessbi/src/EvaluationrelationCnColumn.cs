namespace eval.business.bi  { 
	/// <summary>
	/// 提供对字段的中文名称的访问
	/// </summary>
	public struct EvaluationrelationCnColumn
	{
		/// <summary>
		/// 关系编号
		/// </summary>
		public const string EVALUATIONRELATIONID = "关系编号";
		/// <summary>
		/// 属性编号
		/// </summary>
		public const string INDICATORPROPERTYID = "属性编号";
		/// <summary>
		/// 指标编号
		/// </summary>
		public const string INDICATORID = "指标编号";
		/// <summary>
		/// 考核对象
		/// </summary>
		public const string OBJECTID = "考核对象";
		/// <summary>
		/// 考核人编号
		/// </summary>
		public const string ASSESSOR = "考核人编号";


		/// <summary>
		/// 提供对字段的中文名称的数组访问
		/// </summary>
		public static readonly string[] Columns = 
		{
			"",
			"属性编号",
			"指标编号",
			"",
			""
		};
	}
}
