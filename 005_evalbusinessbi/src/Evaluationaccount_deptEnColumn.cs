namespace eval.business.bi  { 
	/// <summary>
	/// 提供对字段的英文名称的访问
	/// </summary>
		public struct Evaluationaccount_deptEnColumn
	{
		/// <summary>
		/// evaluationaccount_deptid
		/// </summary>
		public const string EVALUATIONACCOUNT_DEPTID = "evaluationaccount_deptid";
		/// <summary>
		/// evaluationaccountid
		/// </summary>
		public const string EVALUATIONACCOUNTID = "evaluationaccountid";
		/// <summary>
		/// deptid
		/// </summary>
		public const string DEPTID = "deptid";


		/// <summary>
		/// 提供对字段的英文名称的数组访问
		/// </summary>
		public static readonly string[] Columns = 
		{
			"evaluationaccount_deptid",
			"evaluationaccountid",
			"deptid"
	        };
	}
}
