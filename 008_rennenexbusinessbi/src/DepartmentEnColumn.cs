/*
 * The nine lowercase English Department field names and a Columns array in the same order;
 * parentmanager comes first, so code that indexes Columns must use 1 for deptid and 3 for
 * parentdeptid.
 */
using MySql.Data.MySqlClient;

namespace rennenex.business.bi
{
    /// <summary>
    /// 表Department数据项的英文名称
    /// </summary>
    public struct DepartmentEnColumn
    {
        public const string PARENTMANAGER = "parentmanager";
        public const string DEPTID = "deptid";
        public const string DEPTNAME = "deptname";
        public const string PARENTDEPTID = "parentdeptid";
        /// <summary>
        /// Labelled 部门主管 in DepartmentCnColumn, while parentmanager is labelled 上级部门主管.
        /// </summary>
        public const string MANAGER = "manager";
        public const string TELEPHONE = "telephone";
        public const string DESCRIPTION = "description";
        public const string STATUS = "status";
        public const string ORDERNUMBER = "ordernumber";
         
        /// <summary>
        /// 表Department的数据项的字符串数组
        /// </summary>
        public static readonly string[] Columns = new string[]{
        "parentmanager","deptid","deptname","parentdeptid","manager","telephone","description","status","ordernumber"};
    }
}
