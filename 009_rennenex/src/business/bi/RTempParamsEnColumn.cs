/*
 * Lowercase names for the seven report-template parameter fields; REPORTTEMPLATEID equals
 * ReportTemplateEnColumn.REPORTTEMPLATEID, and DEFAULTVALUE sits between DATATYPE and DESCRIPTION
 * in Columns.
 */
namespace rennenex.business.bi
{
    public struct RTempParamsEnColumn
    {
		public const string RTEMPPARAMSID = "rtempparamsid";
		public const string REPORTTEMPLATEID = "reporttemplateid";
		public const string PARAMNAME = "paramname";
		public const string DISPLAYNAME = "displayname";
		public const string DATATYPE = "datatype";
		public const string DEFAULTVALUE = "defaultvalue";
		public const string DESCRIPTION = "description";
		public static readonly string[] Columns={RTEMPPARAMSID,REPORTTEMPLATEID,PARAMNAME,DISPLAYNAME,DATATYPE,DEFAULTVALUE,DESCRIPTION};
    }
}
