/*
 * Names the nine record property columns once as lowercase identifiers and once as Chinese labels,
 * with identical constant names linking each identifier to its label. The two Columns arrays keep
 * constant order but fill different slots.
 */
namespace eval.business.bi
{
	#region struct RecordpropertyEnColumn
    public struct RecordpropertyEnColumn
    {
		public const string RECORDPROPERTYID = "recordpropertyid";
		public const string EVALUATIONACCOUNTID = "evaluationaccountid";
		public const string PROPERTYNAME = "propertyname";
		public const string VALUETYPE = "valuetype";
		public const string DEFAULTVALUE = "defaultvalue";
		public const string DISPLAYFORMULAR = "displayformular";
		
		public const string DBFORMULAR = "dbformular";
		public const string DESCRIPTION = "description";
		public const string ORDERED = "ordered";

        /// <summary>
        /// Indices 3 and 5, the VALUETYPE and DISPLAYFORMULAR positions, are blank, and index 6
        /// holds "dbformular".
        /// </summary>
        public static readonly string[] Columns = {
			"recordpropertyid", 
			"evaluationaccountid", 
			"propertyname", 
			"", 
			"defaultvalue", 
			"", 
			"dbformular", 
			"description", 
			"ordered"
			};
    }
	#endregion RecordpropertyEnColumn
    public struct RecordpropertyCnColumn
    {
		public const string RECORDPROPERTYID = "属性编号";
		public const string EVALUATIONACCOUNTID = "模板编号";
		public const string PROPERTYNAME = "属性名称";
		public const string VALUETYPE = "值类型";
		public const string DEFAULTVALUE = "默认值";
		public const string DISPLAYFORMULAR = "显示公式";
		
		public const string DBFORMULAR = "数据库公式";
		public const string DESCRIPTION = "备注";
		public const string ORDERED = "序号";

        /// <summary>
        /// Fills indices 0, 3, 4, 7 and 8, so only 0, 4, 7 and 8 are non-blank in both arrays.
        /// </summary>
        public static readonly string[] Columns = {
			"属性编号", 
			"", 
			"", 
			"值类型", 
			"默认值", 
			"", 
			"", 
			"备注", 
			"序号"
			};
    }
}
