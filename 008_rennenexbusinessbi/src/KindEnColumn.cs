/*
 * The seven lowercase English Kind names and a Columns array in the same order; parentkindid at
 * index 2 is the field labelled 上级大类编号, and attr1 to attr3 follow at indexes 3 to 5.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表Kind数据项的英文名称
    /// </summary>
    public struct KindEnColumn
    {
        public const string KINDID = "kindid";
        public const string KINDNAME = "kindname";
        public const string PARENTKINDID = "parentkindid";
        public const string ATTR1 = "attr1";
        public const string ATTR2 = "attr2";
        public const string ATTR3 = "attr3";
        public const string DESCRIPTION = "description";
         
        /// <summary>
        /// 表Kind的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "kindid","kindname","parentkindid","attr1","attr2","attr3","description"};
    }
}
