/*
 * The eight lowercase English File field names and a Columns array in the same order, running from
 * fileid at index 0 to description at index 7.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表File数据项的英文名称
    /// </summary>
    public struct FileEnColumn
    {
        public const string FILEID = "fileid";
        public const string FILENAME = "filename";
        public const string FILETYPE = "filetype";
        public const string PHYSICALNAME = "physicalname";
        /// <summary>
        /// The creation column here is createdate, not the builddate used by DBColumn and DBObject.
        /// </summary>
        public const string CREATEDATE = "createdate";
        public const string CHANGEDATE = "changedate";
        public const string ISZIPPED = "iszipped";
        public const string DESCRIPTION = "description";
         
        /// <summary>
        /// 表File的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "fileid","filename","filetype","physicalname","createdate","changedate","iszipped","description"};
    }
}
