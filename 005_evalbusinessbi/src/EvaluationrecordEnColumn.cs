namespace eval.business.bi  { 
	/// <summary>
	/// 提供对字段的英文名称的访问
	/// </summary>
		public struct EvaluationrecordEnColumn
	{
		/// <summary>
		/// evaluationrecordid
		/// </summary>
		public const string EVALUATIONRECORDID = "evaluationrecordid";
		/// <summary>
		/// evaluationid
		/// </summary>
		public const string EVALUATIONID = "evaluationid";
		/// <summary>
		/// objectid
		/// </summary>
		public const string OBJECTID = "objectid";
		/// <summary>
		/// status
		/// </summary>
		public const string STATUS = "status";
		/// <summary>
		/// description
		/// </summary>
		public const string DESCRIPTION = "description";


		/// <summary>
		/// 提供对字段的英文名称的数组访问
		/// </summary>
		public static readonly string[] Columns = 
		{
			"evaluationrecordid",
			"evaluationid",
			"",
			"status",
			"description"
	        };
	}
}
