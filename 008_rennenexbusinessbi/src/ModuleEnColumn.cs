/*
 * The seven lowercase English Module names and a Columns array in the same order; modulename at
 * index 3 is the field labelled 中文模块名, while enmodulename at index 2 is the one labelled 英文模块名.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表Module数据项的英文名称
    /// </summary>
    public struct ModuleEnColumn
    {
        public const string MODULEID = "moduleid";
        public const string PARENTMODULEID = "parentmoduleid";
        public const string ENMODULENAME = "enmodulename";
        public const string MODULENAME = "modulename";
        public const string URL = "url";
        public const string ORDERCOLUMN = "ordercolumn";
        public const string DESCRIPTION = "description";
         
        /// <summary>
        /// 表Module的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "moduleid","parentmoduleid","enmodulename","modulename","url","ordercolumn","description"};
    }
}
