/*
 * Chinese labels for four import and export headings; unlike its neighbours, this struct has no
 * Columns array.
 */
namespace rennenex.business.bi
{
    public struct ImportExportColumnName
    {
        public const string EXPORTCOLUMN = "导出列名";
        public const string IMPORTCOLUMN = "导入列名";
        public const string DBCOLUMN = "数据列名";
        public const string DATATYPE = "数据类型";
    }
}
