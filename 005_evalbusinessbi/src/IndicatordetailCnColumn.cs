namespace eval.business.bi  { 
	/// <summary>
	/// 提供对字段的中文名称的访问
	/// </summary>
	public struct IndicatordetailCnColumn
	{
		/// <summary>
		/// 细则编号
		/// </summary>
		public const string INDICATORDETAILID = "细则编号";
		/// <summary>
		/// 指标编号
		/// </summary>
		public const string INDICATORID = "指标编号";
		/// <summary>
		/// 细则内容
		/// </summary>
		public const string DETAILNAME = "细则内容";
		/// <summary>
		/// 细则分值
		/// </summary>
		public const string DETAILVALUE = "细则分值";
		/// <summary>
		/// 备注
		/// </summary>
		public const string DESCRIPTION = "备注";


		/// <summary>
		/// 提供对字段的中文名称的数组访问
		/// </summary>
		public static readonly string[] Columns = 
		{
			"细则编号",
			"指标编号",
			"细则内容",
			"细则分值",
			"备注"
		};
	}
}
