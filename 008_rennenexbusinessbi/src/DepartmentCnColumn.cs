/*
 * Chinese labels of the nine Department fields; Columns repeats them in declaration order, which
 * starts with PARENTMANAGER rather than DEPTID, so Columns[0] is 上级部门主管 and Columns[1] is 部门编号,
 * and positions match DepartmentEnColumn.Columns.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表Department数据项的中文名称
    /// </summary>
    public struct DepartmentCnColumn
    {
        public const string PARENTMANAGER = "上级部门主管";
        public const string DEPTID = "部门编号";
        public const string DEPTNAME = "部门名称";
        public const string PARENTDEPTID = "上级部门编号";
        public const string MANAGER = "部门主管";
        public const string TELEPHONE = "部门电话";
        public const string DESCRIPTION = "描述";
        public const string STATUS = "状态";
        public const string ORDERNUMBER = "排序编号";
         
        /// <summary>
        /// 表Department的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "上级部门主管","部门编号","部门名称","上级部门编号","部门主管","部门电话","描述","状态","排序编号"};
    }
}
