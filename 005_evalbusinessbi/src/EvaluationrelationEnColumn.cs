namespace eval.business.bi  { 
	/// <summary>
	/// 提供对字段的英文名称的访问
	/// </summary>
		public struct EvaluationrelationEnColumn
	{
		/// <summary>
		/// evaluationrelationid
		/// </summary>
		public const string EVALUATIONRELATIONID = "evaluationrelationid";
		/// <summary>
		/// indicatorpropertyid
		/// </summary>
		public const string INDICATORPROPERTYID = "indicatorpropertyid";
		/// <summary>
		/// indicatorid
		/// </summary>
		public const string INDICATORID = "indicatorid";
		/// <summary>
		/// OBJECTID
		/// </summary>
		public const string OBJECTID = "OBJECTID";
		/// <summary>
		/// ASSESSOR
		/// </summary>
		public const string ASSESSOR = "ASSESSOR";


		/// <summary>
		/// 提供对字段的英文名称的数组访问
		/// </summary>
		public static readonly string[] Columns = 
		{
			"evaluationrelationid",
			"indicatorpropertyid",
			"indicatorid",
			"OBJECTID",
			"ASSESSOR"
	        };
	}
}
