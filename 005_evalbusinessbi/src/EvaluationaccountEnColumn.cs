namespace eval.business.bi  { 
	/// <summary>
	/// 提供对字段的英文名称的访问
	/// </summary>
		public struct EvaluationaccountEnColumn
	{
		/// <summary>
		/// evaluationaccountid
		/// </summary>
		public const string EVALUATIONACCOUNTID = "evaluationaccountid";
		/// <summary>
		/// accountname
		/// </summary>
		public const string ACCOUNTNAME = "accountname";
		/// <summary>
		/// cycletype
		/// </summary>
		public const string CYCLETYPE = "cycletype";
		/// <summary>
		/// objecttype
		/// </summary>
		public const string OBJECTTYPE = "objecttype";
		/// <summary>
		/// typeclass
		/// </summary>
		public const string TYPECLASS = "typeclass";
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
			"evaluationaccountid",
			"accountname",
			"cycletype",
			"objecttype",
			"typeclass",
			"status",
			"description"
	        };
	}
}
