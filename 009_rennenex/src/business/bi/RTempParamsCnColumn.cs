/*
 * Chinese labels for the seven report-template parameter fields; DEFAULTVALUE sits between
 * DATATYPE and DESCRIPTION, and Columns matches RTempParamsEnColumn.Columns position by position.
 */
namespace rennenex.business.bi
{
    public struct RTempParamsCnColumn
    {
		public const string RTEMPPARAMSID = "参数编号";
		public const string REPORTTEMPLATEID = "报表模板编号";
		public const string PARAMNAME = "参数名称";
		public const string DISPLAYNAME = "显示名称";
		public const string DATATYPE = "数据类型";
		public const string DEFAULTVALUE = "默认值";
		public const string DESCRIPTION = "备注";
		public static readonly string[] Columns={RTEMPPARAMSID,REPORTTEMPLATEID,PARAMNAME,DISPLAYNAME,DATATYPE,DEFAULTVALUE,DESCRIPTION};
    }
}
