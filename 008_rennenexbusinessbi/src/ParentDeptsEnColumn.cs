/*
 * The seven lowercase English ParentDepts names and a Columns array in the same order; because
 * deptid takes index 0, each parentNname sits at index N, e.g. parent3name at Columns[3], and six
 * levels are declared.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表ParentDepts数据项的英文名称
    /// </summary>
    public struct ParentDeptsEnColumn
    {
        public const string DEPTID = "deptid";
        public const string PARENT1NAME = "parent1name";
        public const string PARENT2NAME = "parent2name";
        public const string PARENT3NAME = "parent3name";
        public const string PARENT4NAME = "parent4name";
        public const string PARENT5NAME = "parent5name";
        public const string PARENT6NAME = "parent6name";
         
        /// <summary>
        /// 表ParentDepts的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "deptid","parent1name","parent2name","parent3name","parent4name","parent5name","parent6name"};
    }
}
