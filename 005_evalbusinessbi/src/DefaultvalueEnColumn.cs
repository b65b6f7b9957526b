namespace eval.business.bi  { 
	/// <summary>
	/// 提供对字段的英文名称的访问
	/// </summary>
		public struct DefaultvalueEnColumn
	{
		/// <summary>
		/// defaultvalueid
		/// </summary>
		public const string DEFAULTVALUEID = "defaultvalueid";
		/// <summary>
		/// indicatorid
		/// </summary>
		public const string INDICATORID = "indicatorid";
		/// <summary>
		/// indicatorpropertyid
		/// </summary>
		public const string INDICATORPROPERTYID = "indicatorpropertyid";
		/// <summary>
		/// defaultvalue
		/// </summary>
		public const string DEFAULTVALUE = "defaultvalue";
		/// <summary>
		/// defaulttextvalue
		/// </summary>
		public const string DEFAULTTEXTVALUE = "defaulttextvalue";
		/// <summary>
		/// displayformular
		/// </summary>
		public const string DISPLAYFORMULAR = "displayformular";
		/// <summary>
		/// dbformular
		/// </summary>
		public const string DBFORMULAR = "dbformular";
		/// <summary>
		/// levelgroupid
		/// </summary>
		public const string LEVELGROUPID = "levelgroupid";
		/// <summary>
		/// description
		/// </summary>
		public const string DESCRIPTION = "description";


		/// <summary>
		/// 提供对字段的英文名称的数组访问
		/// </summary>
		public static readonly string[] Columns = 
		{
			"defaultvalueid",
			"indicatorid",
			"indicatorpropertyid",
			"defaultvalue",
			"defaulttextvalue",
			"displayformular",
			"dbformular",
			"levelgroupid",
			"description"
	        };
	}
}
