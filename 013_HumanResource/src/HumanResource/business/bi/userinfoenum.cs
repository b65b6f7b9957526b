/*
 * Pairs the four columns of the UserInfo table with Chinese captions. UserInfoCnColumn holds the
 * captions and UserInfoEnColumn the column names, in matching order.
 */
namespace humanresource.business.bi
{
    /// <summary>
    /// 包含了常驻表（UserInfo）列标题的中文说明和英文列名称
    /// </summary>
    public struct UserInfoCnColumn
    {
        /// "用户信息编号"
        public const string USERINFOID = "用户信息编号";
        /// "用户编号"
        public const string USERID = "用户编号";
        /// "员工编号"
        public const string EMPLOYEEID = "员工编号";
        /// "部门职务编号"
        public const string DEPTPOSITIONID = "部门职务编号";
        /// <summary>
        /// Aligned by index with UserInfoEnColumn.Columns; for example, index 3, 部门职务编号, is
        /// deptpositionid.
        /// </summary>
        public static readonly string[] Columns = new string[] { "用户信息编号", "用户编号", "员工编号", "部门职务编号" };
    }

    /// <summary>
    /// 包含了用户信息表（UserInfo）中所要用到的列的英文名称，
    /// 此结构所包含的英文名称对小写是敏感的
    /// 主要是为了方便代码的后继维护工作，更重要是为下
    /// 一层提供中英列名称的对照
    /// </summary>
    public struct UserInfoEnColumn
    {
        /// "userinfoid"
        public const string USERINFOID = "userinfoid";
        /// "userid"
        public const string USERID = "userid";
        /// "employeeid"
        public const string EMPLOYEEID = "employeeid";
        /// "deptpositionid"
        public const string DEPTPOSITIONID = "deptpositionid";
        /// <summary>
        /// Keep this array the same length and order as the caption array.
        /// </summary>
        public static readonly string[] Columns = new string[] { "userinfoid", "userid", "employeeid", "deptpositionid" };
    }
}
