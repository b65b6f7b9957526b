namespace eval.business.bi  { 
	/// <summary>
	/// 提供对字段的中文名称的访问
	/// </summary>
	public struct EvaluationrecordCnColumn
	{
		/// <summary>
		/// 记录编号
		/// </summary>
		public const string EVALUATIONRECORDID = "记录编号";
		/// <summary>
		/// 考核表编号
		/// </summary>
		public const string EVALUATIONID = "考核表编号";
		/// <summary>
		/// 对象编号
		/// </summary>
		public const string OBJECTID = "对象编号";
		/// <summary>
		/// 记录状态
		/// </summary>
		public const string STATUS = "记录状态";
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
			"",
			"记录状态",
			"备注"
		};
	}
}
