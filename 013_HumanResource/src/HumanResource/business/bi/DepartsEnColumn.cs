namespace humanresource.business.bi
{
    /// <summary>
    /// 描述 DepartsEnColumn 实体列名称
    /// </summary>
    public struct DepartsEnColumn
    {
        /// <summary>
        /// 部门编码
        /// </summary>
        public const string DEPART_ID = "depart_id";
         /// <summary>
        /// 内部编码
        /// </summary>
        public const string INSIDE_ID = "inside_id";
         /// <summary>
        /// 分组编码
        /// </summary>
        public const string GROUP_ID = "group_id";
         /// <summary>
        /// 部门名称
        /// </summary>
        public const string DEPART_NAME = "depart_name";
         /// <summary>
        /// 负责人
        /// </summary>
        public const string PRINCIPAL = "principal";
         /// <summary>
        /// 员工编号前缀
        /// </summary>
        public const string EMP_PREFIX = "emp_prefix";
       
        /// <summary>
        /// Repeats the constants above as literals, in declaration order. It does not reference
        /// them, so a renamed constant must also be changed here by hand.
        /// </summary>
        public static readonly string[] Columns = new string[] { "depart_id", "inside_id", "group_id", "depart_name", "principal", "emp_prefix" };
    }
    /// <summary>
    /// 描述 DepartsCnColumn 实体列名称
    /// </summary>
    public struct DepartsCnColumn
    {
        /// <summary>
        /// 部门编码
        /// </summary>
        public const string DEPART_ID = "depart_id";
         /// <summary>
        /// 内部编码
        /// </summary>
        public const string INSIDE_ID = "inside_id";
         /// <summary>
        /// 分组编码
        /// </summary>
        public const string GROUP_ID = "group_id";
         /// <summary>
        /// 部门名称
        /// </summary>
        public const string DEPART_NAME = "depart_name";
         /// <summary>
        /// 负责人
        /// </summary>
        public const string PRINCIPAL = "principal";
         /// <summary>
        /// 员工编号前缀
        /// </summary>
        public const string EMP_PREFIX = "emp_prefix";
        /// <summary>
        /// Holds the same database column names as DepartsEnColumn. Chinese appears only in the doc
        /// comments, so both structs resolve to identical SQL identifiers.
        /// </summary>
        public static readonly string[] Columns = new string[] { "depart_id", "inside_id", "group_id", "depart_name", "principal", "emp_prefix" };
    }
}
