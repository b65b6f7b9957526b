namespace eval.business.bi  { 
	/// <summary>
	/// 提供对字段的中文名称的访问
	/// </summary>
	public struct IndicatorCnColumn
	{
		/// <summary>
		/// 指标编号
		/// </summary>
		public const string INDICATORID = "指标编号";
		/// <summary>
		/// 模板编号
		/// </summary>
		public const string EVALUATIONACCOUNTID = "模板编号";
		/// <summary>
		/// 指标属性组ID
		/// </summary>
		public const string PROPERTYGROUPID = "指标属性组ID";
		/// <summary>
		/// 指标名称
		/// </summary>
		public const string INDICATORNAME = "指标名称";
		/// <summary>
		/// 上级指标编号
		/// </summary>
		public const string PARENTINDICATORID = "上级指标编号";
		/// <summary>
		/// 备注
		/// </summary>
		public const string DESCRIPTION = "备注";
		/// <summary>
		/// 排序
		/// </summary>
		public const string ORDERID = "排序";
		/// <summary>
		/// 指标类型
		/// </summary>
		public const string INDICATORIDTYPE = "指标类型";
		/// <summary>
		/// 指标路经
		/// </summary>
		public const string INDICATORPATH = "指标路经";


		/// <summary>
		/// 提供对字段的中文名称的数组访问
		/// </summary>
		public static readonly string[] Columns = 
		{
			"指标编号",
			"",
			"",
			"指标名称",
			"",
			"备注",
			"排序",
			"指标类型",
			"指标路经"
		};
	}
}
