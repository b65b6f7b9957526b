namespace eval.business.bi  { 
	/// <summary>
	/// 提供对字段的英文名称的访问
	/// </summary>
		public struct EvaluationobjectEnColumn
	{
		/// <summary>
		/// evaluationobjectid
		/// </summary>
		public const string EVALUATIONOBJECTID = "evaluationobjectid";
		/// <summary>
		/// evaluationaccountid
		/// </summary>
		public const string EVALUATIONACCOUNTID = "evaluationaccountid";
		/// <summary>
		/// objectid
		/// </summary>
		public const string OBJECTID = "objectid";


		/// <summary>
		/// 提供对字段的英文名称的数组访问
		/// </summary>
		public static readonly string[] Columns = 
		{
			"evaluationobjectid",
			"evaluationaccountid",
			""
	        };
	}
}
