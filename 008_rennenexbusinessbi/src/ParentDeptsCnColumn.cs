/*
 * Chinese labels of the seven ParentDepts fields: the department id, then six columns for first-
 * through sixth-level departments. Columns keeps that order, so the level n label is Columns[n].
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表ParentDepts数据项的中文名称
    /// </summary>
    public struct ParentDeptsCnColumn
    {
        public const string DEPTID = "部门编号";
        public const string PARENT1NAME = "一级部门";
        public const string PARENT2NAME = "二级部门";
        public const string PARENT3NAME = "三级部门";
        public const string PARENT4NAME = "四级部门";
        public const string PARENT5NAME = "五级部门";
        public const string PARENT6NAME = "六级部门";
         
        /// <summary>
        /// 表ParentDepts的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "部门编号","一级部门","二级部门","三级部门","四级部门","五级部门","六级部门"};
    }
}
