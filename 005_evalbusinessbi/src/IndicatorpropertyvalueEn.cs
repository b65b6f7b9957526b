/*
 * Names the eleven indicator property value columns twice, as lowercase identifiers in the En
 * struct and as Chinese labels in the Cn struct, under matching constant names. Each struct has an
 * eleven-slot Columns array ordered like its constants.
 */
namespace eval.business.bi
{
	#region struct IndicatorpropertyvalueEnColumn
    public struct IndicatorpropertyvalueEnColumn
    {
		public const string EVALUATIONID = "evaluationid";
		public const string INDICATORID = "indicatorid";
		public const string INDICATORPROPERTYID = "indicatorpropertyid";
		public const string EVALUATIONDATE = "evaluationdate";
		public const string OBJECTID = "objectid";
		public const string PROPERTYVALUE = "propertyvalue";
		public const string TEXTVALUE = "textvalue";
		public const string ASSESSOR = "assessor";
		public const string STATUS = "status";
		public const string DESCRIPTION = "description";
		public const string INDICATORPROPERTYVALUEID = "indicatorpropertyvalueid";

        /// <summary>
        /// Index 4, the OBJECTID position, is blank, and every other slot repeats its constant's
        /// value, so index 10 is "indicatorpropertyvalueid".
        /// </summary>
        public static readonly string[] Columns = {
			"evaluationid", 
			"indicatorid", 
			"indicatorpropertyid", 
			"evaluationdate", 
			"", 
			"propertyvalue", 
			"textvalue", 
			"assessor", 
			"status", 
			"description", 
			"indicatorpropertyvalueid"
			};
    }
	#endregion IndicatorpropertyvalueEnColumn
    public struct IndicatorpropertyvalueCnColumn
    {
		public const string EVALUATIONID = "考核表编号";
		public const string INDICATORID = "指标编号";
		public const string INDICATORPROPERTYID = "属性编号";
		public const string EVALUATIONDATE = "评估日期";
		public const string OBJECTID = "对象编号";
		public const string PROPERTYVALUE = "数值";
		public const string TEXTVALUE = "文本值";
		public const string ASSESSOR = "考核人";
		public const string STATUS = "状态";
		public const string DESCRIPTION = "备注";
		public const string INDICATORPROPERTYVALUEID = "值编号";

        /// <summary>
        /// Only indices 1, 2, 5, 8 and 9 carry labels, so this array does not match the En array
        /// entry for entry.
        /// </summary>
        public static readonly string[] Columns = {
			"", 
			"指标编号", 
			"属性编号", 
			"", 
			"", 
			"数值", 
			"", 
			"", 
			"状态", 
			"备注", 
			""
			};
    }
}
