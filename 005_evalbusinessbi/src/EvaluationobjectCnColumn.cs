namespace eval.business.bi  { 
	/// <summary>
	/// 提供对字段的中文名称的访问
	/// </summary>
	public struct EvaluationobjectCnColumn
	{
		/// <summary>
		/// 考核对象编号
		/// </summary>
		public const string EVALUATIONOBJECTID = "考核对象编号";
		/// <summary>
		/// 模板编号
		/// </summary>
		public const string EVALUATIONACCOUNTID = "模板编号";
		/// <summary>
		/// 对象编号
		/// </summary>
		public const string OBJECTID = "对象编号";


		/// <summary>
		/// 提供对字段的中文名称的数组访问
		/// </summary>
		public static readonly string[] Columns = 
		{
			"",
			"",
			""
		};
	}
}
