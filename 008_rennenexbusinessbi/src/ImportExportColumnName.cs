using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表的数据项的中文名称
    /// </summary>
    public struct ImportExportColumnName
    {      
        /// <summary>
        /// 导出那一列
        /// </summary>
        public const string EXPORTCOLUMN = "导出列名";      
        /// <summary>
        /// 导入的列
        /// </summary>
        public const string IMPORTCOLUMN = "导入列名";        
        /// <summary>
        /// 对应的数据列
        /// </summary>
        public const string DBCOLUMN = "数据列名";        
        /// <summary>
        /// 列类型
        /// </summary>
        public const string DATATYPE = "数据类型";
    }
}
