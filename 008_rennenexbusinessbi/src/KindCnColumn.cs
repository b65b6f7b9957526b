/*
 * Chinese labels of the seven Kind fields, repeated in Columns in declaration order; the three
 * custom attributes ATTR1 to ATTR3 sit at Columns[3] through Columns[5], before DESCRIPTION.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表Kind数据项的中文名称
    /// </summary>
    public struct KindCnColumn
    {
        public const string KINDID = "大类编号";
        public const string KINDNAME = "大类名称";
        public const string PARENTKINDID = "上级大类编号";
        public const string ATTR1 = "自定义属性一";
        public const string ATTR2 = "自定义属性二";
        public const string ATTR3 = "自定义属性三";
        public const string DESCRIPTION = "描述";
         
        /// <summary>
        /// 表Kind的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "大类编号","大类名称","上级大类编号","自定义属性一","自定义属性二","自定义属性三","描述"};
    }
}
