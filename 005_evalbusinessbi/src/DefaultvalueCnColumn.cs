namespace eval.business.bi  { 
	/// <summary>
	/// 提供对字段的中文名称的访问
	/// </summary>
	public struct DefaultvalueCnColumn
	{
		/// <summary>
		/// 编号
		/// </summary>
		public const string DEFAULTVALUEID = "编号";
		/// <summary>
		/// 指标编号
		/// </summary>
		public const string INDICATORID = "指标编号";
		/// <summary>
		/// 属性编号
		/// </summary>
		public const string INDICATORPROPERTYID = "属性编号";
		/// <summary>
		/// 默认值
		/// </summary>
		public const string DEFAULTVALUE = "默认值";
		/// <summary>
		/// 默认文本值
		/// </summary>
		public const string DEFAULTTEXTVALUE = "默认文本值";
		/// <summary>
		/// 显示公式
		/// </summary>
		public const string DISPLAYFORMULAR = "显示公式";
		/// <summary>
		/// 数据库公式
		/// </summary>
		public const string DBFORMULAR = "数据库公式";
		/// <summary>
		/// 评估标准组编号
		/// </summary>
		public const string LEVELGROUPID = "评估标准组编号";
		/// <summary>
		/// 备注
		/// </summary>
		public const string DESCRIPTION = "备注";


		/// <summary>
		/// 提供对字段的中文名称的数组访问
		/// </summary>
		public static readonly string[] Columns = 
		{
			"编号",
			"指标编号",
			"属性编号",
			"默认值",
			"默认文本值",
			"显示公式",
			"数据库公式",
			"评估标准组编号",
			"备注"
		};
	}
}
