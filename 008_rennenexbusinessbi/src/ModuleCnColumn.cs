/*
 * Chinese labels of the seven Module fields, repeated in Columns in declaration order;
 * ENMODULENAME and MODULENAME keep the English and Chinese module names apart at Columns[2] and
 * Columns[3].
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表Module数据项的中文名称
    /// </summary>
    public struct ModuleCnColumn
    {
        public const string MODULEID = "模块编号";
        public const string PARENTMODULEID = "父模块编号";
        public const string ENMODULENAME = "英文模块名";
        public const string MODULENAME = "中文模块名";
        public const string URL = "网址";
        public const string ORDERCOLUMN = "排序列";
        public const string DESCRIPTION = "描述";
         
        /// <summary>
        /// 表Module的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "模块编号","父模块编号","英文模块名","中文模块名","网址","排序列","描述"};
    }
}
