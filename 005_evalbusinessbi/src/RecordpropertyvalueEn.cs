/*
 * Names the five record property value columns as lowercase identifiers and as Chinese labels
 * under the same constant names.
 */
namespace eval.business.bi
{
	#region struct RecordpropertyvalueEnColumn
    public struct RecordpropertyvalueEnColumn
    {
		public const string RECORDPROPERTYID = "recordpropertyid";
		public const string EVALUATIONRECORDID = "evaluationrecordid";
		public const string PROPERTYVALUE = "propertyvalue";
		public const string TEXTVALUE = "textvalue";
		public const string RECORDPROPERTYVALUEID = "recordpropertyvalueid";

        /// <summary>
        /// Every slot holds its constant's value in declaration order, so index 2 is
        /// "propertyvalue".
        /// </summary>
        public static readonly string[] Columns = {
			"recordpropertyid", 
			"evaluationrecordid", 
			"propertyvalue", 
			"textvalue", 
			"recordpropertyvalueid"
			};
    }
	#endregion RecordpropertyvalueEnColumn
    public struct RecordpropertyvalueCnColumn
    {
		public const string RECORDPROPERTYID = "属性编号";
		public const string EVALUATIONRECORDID = "记录编号";
		public const string PROPERTYVALUE = "数值";
		public const string TEXTVALUE = "文本值";
		public const string RECORDPROPERTYVALUEID = "值编号";

        /// <summary>
        /// Only indices 0 and 2 carry labels, and the remaining three slots are blank.
        /// </summary>
        public static readonly string[] Columns = {
			"属性编号", 
			"", 
			"数值", 
			"", 
			""
			};
    }
}
