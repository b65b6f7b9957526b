/*
 * The ten lowercase English DBObject field names, plus a Columns array that repeats them in the
 * same order, ending with changedate at index 8 and manager at index 9.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表DBObject数据项的英文名称
    /// </summary>
    public struct DBObjectEnColumn
    {
        public const string DBOBJECTID = "dbobjectid";
        /// <summary>
        /// systemid and moduleid sit at indexes 1 and 2 of Columns, directly after dbobjectid.
        /// </summary>
        public const string SYSTEMID = "systemid";
        public const string MODULEID = "moduleid";
        public const string DBOBJECTNAME = "dbobjectname";
        public const string CHINESENAME = "chinesename";
        public const string DBOBJECTTYPE = "dbobjecttype";
        public const string DESCRIPTION = "description";
        public const string BUILDDATE = "builddate";
        public const string CHANGEDATE = "changedate";
        public const string MANAGER = "manager";
         
        /// <summary>
        /// 表DBObject的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "dbobjectid","systemid","moduleid","dbobjectname","chinesename","dbobjecttype","description","builddate","changedate","manager"};
    }
}
