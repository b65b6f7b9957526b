namespace eval.business.bi  { 
	/// <summary>
	/// 提供对字段的中文名称的访问
	/// </summary>
	public struct EvaluationaccountCnColumn
	{
		/// <summary>
		/// 模板编号
		/// </summary>
		public const string EVALUATIONACCOUNTID = "模板编号";
		/// <summary>
		/// 模板名称
		/// </summary>
		public const string ACCOUNTNAME = "模板名称";
		/// <summary>
		/// 考核周期
		/// </summary>
		public const string CYCLETYPE = "考核周期";
		/// <summary>
		/// 考核对象
		/// </summary>
		public const string OBJECTTYPE = "考核对象";
		/// <summary>
		/// 对象类
		/// </summary>
		public const string TYPECLASS = "对象类";
		/// <summary>
		/// 状态
		/// </summary>
		public const string STATUS = "状态";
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
			"",
			"",
			"状态",
			"备注"
		};
	}
}
