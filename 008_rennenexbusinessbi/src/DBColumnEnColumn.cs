/*
 * The thirteen lowercase English DBColumn names are declared as constants, with a Columns array in
 * the same order, so index i here names the same field as index i in DBColumnCnColumn.Columns,
 * e.g. index 8 is iskey there and 是否主键 in the Chinese array.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表DBColumn数据项的英文名称
    /// </summary>
    public struct DBColumnEnColumn
    {
        /// <summary>
        /// Being const, each value is copied into calling code at compile time, so a changed name
        /// needs those callers rebuilt.
        /// </summary>
        public const string DBCOLUMNID = "dbcolumnid";
        public const string DBOBJECTID = "dbobjectid";
        public const string DBCOLUMNNAME = "dbcolumnname";
        public const string CHINESENAME = "chinesename";
        public const string DATATYPE = "datatype";
        public const string DATALENGTH = "datalength";
        public const string KINDNAME = "kindname";
        public const string DEFAULTVALUE = "defaultvalue";
        public const string ISKEY = "iskey";
        public const string DESCRIPTION = "description";
        public const string BUILDDATE = "builddate";
        public const string CHANGEDATE = "changedate";
        public const string MANAGER = "manager";
         
        /// <summary>
        /// 表DBColumn的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "dbcolumnid","dbobjectid","dbcolumnname","chinesename","datatype","datalength","kindname","defaultvalue","iskey","description","builddate","changedate","manager"};
    }
}
