namespace eval.business.bi  { 
	/// <summary>
	/// 提供对字段的英文名称的访问
	/// </summary>
		public struct EvaluationEnColumn
	{
		/// <summary>
		/// evaluationid
		/// </summary>
		public const string EVALUATIONID = "evaluationid";
		/// <summary>
		/// evaluationaccountid
		/// </summary>
		public const string EVALUATIONACCOUNTID = "evaluationaccountid";
		/// <summary>
		/// evaluationname
		/// </summary>
		public const string EVALUATIONNAME = "evaluationname";
		/// <summary>
		/// effectivedate
		/// </summary>
		public const string EFFECTIVEDATE = "effectivedate";
		/// <summary>
		/// expirationdate
		/// </summary>
		public const string EXPIRATIONDATE = "expirationdate";
		/// <summary>
		/// startdate
		/// </summary>
		public const string STARTDATE = "startdate";
		/// <summary>
		/// enddate
		/// </summary>
		public const string ENDDATE = "enddate";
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
			"evaluationid",
			"evaluationaccountid",
			"evaluationname",
			"effectivedate",
			"expirationdate",
			"startdate",
			"enddate",
			"status",
			"description"
	        };
	}
}
