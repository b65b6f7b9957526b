/*
 * Chinese labels of the eight File fields, repeated in Columns in declaration order; it matches
 * FileEnColumn by position, so Columns[3], 物理名称, pairs with physicalname and Columns[6], 是否压缩,
 * with iszipped.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表File数据项的中文名称
    /// </summary>
    public struct FileCnColumn
    {
        public const string FILEID = "文件编号";
        public const string FILENAME = "文件名称";
        public const string FILETYPE = "文件类型";
        public const string PHYSICALNAME = "物理名称";
        public const string CREATEDATE = "创建日期";
        public const string CHANGEDATE = "修改日期";
        public const string ISZIPPED = "是否压缩";
        public const string DESCRIPTION = "备注";
         
        /// <summary>
        /// 表File的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "文件编号","文件名称","文件类型","物理名称","创建日期","修改日期","是否压缩","备注"};
    }
}
