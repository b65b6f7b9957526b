namespace eval.business.bi  { 
	/// <summary>
	/// 提供对字段的英文名称的访问
	/// </summary>
		public struct IndicatordetailEnColumn
	{
		/// <summary>
		/// indicatordetailid
		/// </summary>
		public const string INDICATORDETAILID = "indicatordetailid";
		/// <summary>
		/// indicatorid
		/// </summary>
		public const string INDICATORID = "indicatorid";
		/// <summary>
		/// detailname
		/// </summary>
		public const string DETAILNAME = "detailname";
		/// <summary>
		/// detailvalue
		/// </summary>
		public const string DETAILVALUE = "detailvalue";
		/// <summary>
		/// description
		/// </summary>
		public const string DESCRIPTION = "description";


		/// <summary>
		/// 提供对字段的英文名称的数组访问
		/// </summary>
		public static readonly string[] Columns = 
		{
			"",
			"",
			"",
			"",
			"description"
	        };
	}
}
