namespace eval.business.bi  { 
	/// <summary>
	/// 提供对字段的英文名称的访问
	/// </summary>
		public struct EvaluationdetailvalueEnColumn
	{
		/// <summary>
		/// evaluationdetailvalueid
		/// </summary>
		public const string EVALUATIONDETAILVALUEID = "evaluationdetailvalueid";
		/// <summary>
		/// evaluationid
		/// </summary>
		public const string EVALUATIONID = "evaluationid";
		/// <summary>
		/// evaluationdate
		/// </summary>
		public const string EVALUATIONDATE = "evaluationdate";
		/// <summary>
		/// objectid
		/// </summary>
		public const string OBJECTID = "objectid";
		/// <summary>
		/// indicatorid
		/// </summary>
		public const string INDICATORID = "indicatorid";
		/// <summary>
		/// detailname
		/// </summary>
		public const string DETAILNAME = "detailname";
		/// <summary>
		/// etailvalue
		/// </summary>
		public const string ETAILVALUE = "etailvalue";
		/// <summary>
		/// assessor
		/// </summary>
		public const string ASSESSOR = "assessor";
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
			"evaluationdetailvalueid",
			"evaluationid",
			"evaluationdate",
			"",
			"",
			"",
			"etailvalue",
			"assessor",
			"status",
			"description"
	        };
	}
}
