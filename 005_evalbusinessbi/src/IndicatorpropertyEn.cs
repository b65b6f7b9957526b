/*
 * Gives two sets of names for indicator property columns: IndicatorpropertyEnColumn holds
 * lowercase identifiers and IndicatorpropertyCnColumn holds Chinese labels under the same constant
 * names, so one can be mapped to the other by member. Each struct also has a nine-slot Columns
 * array in constant order.
 */
namespace eval.business.bi
{
	#region struct IndicatorpropertyEnColumn
    public struct IndicatorpropertyEnColumn
    {
		public const string INDICATORPROPERTYID = "indicatorpropertyid";
		public const string PROPERTYGROUPID = "propertygroupid";
		public const string PROPERTYNAME = "propertyname";
		public const string VALUETYPE = "valuetype";
		public const string PROPERTYTYPE = "propertytype";
		public const string DIGIT = "digit";
		public const string SUMMARYFUNCTION = "summaryfunction";
		public const string DESCRIPTION = "description";
		public const string ORDERED = "ordered";

        public static readonly string[] Columns = {
			"indicatorpropertyid", 
			"", 
			"propertyname", 
			"", 
			"propertytype", 
			"", 
			"", 
			"description", 
			"ordered"
			};
    }
	#endregion IndicatorpropertyEnColumn
    public struct IndicatorpropertyCnColumn
    {
		public const string INDICATORPROPERTYID = "属性编号";
		public const string PROPERTYGROUPID = "组编号";
		public const string PROPERTYNAME = "属性名称";
		public const string VALUETYPE = "值类型";
		public const string PROPERTYTYPE = "属性类型";
		public const string DIGIT = "小数位数";
		public const string SUMMARYFUNCTION = "统计函数";
		public const string DESCRIPTION = "备注";
		public const string ORDERED = "排序";

        /// <summary>
        /// Uses the same nine positions as the En array but fills a different subset, so only
        /// indices 0 and 7 are non-blank in both arrays.
        /// </summary>
        public static readonly string[] Columns = {
			"属性编号", 
			"", 
			"", 
			"值类型", 
			"", 
			"小数位数", 
			"统计函数", 
			"备注", 
			""
			};
    }
}
