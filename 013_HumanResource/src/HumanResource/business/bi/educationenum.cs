/*
 * Pairs each column of the Education table with a Chinese caption. EducationCnColumn holds the
 * captions and EducationEnColumn holds the column names, each as one constant per column plus a
 * Columns array. Both arrays list the same eight columns in the same order, so a caption and its
 * column name share an index.
 */
namespace humanresource.business.bi
{
    /// <summary>
    /// 包含了常驻表（Education）列标题的中文说明和英文列名称
    /// </summary>
    public struct EducationCnColumn
    {
        /// "教育编号"
        public const string EDUCATIONID = "教育编号";
        /// "员工编号"
        public const string EMPLOYEEID = "员工编号";
        /// "开始日期"
        public const string STARTDATE = "开始日期";
        /// "结束日期"
        public const string ENDDATE = "结束日期";
        /// "学历"
        public const string DEGREE = "学历";
        /// "学校名称"
        public const string SHOOLNAME = "学校名称";
        /// "专业"
        public const string MAJOR = "专业";
        /// "描述"
        public const string DESCRIPTION = "描述";
        /// <summary>
        /// This array lines up index for index with EducationEnColumn.Columns. For example, index
        /// 5, 学校名称, pairs with shoolname.
        /// </summary>
        public static readonly string[] Columns = new string[] { "教育编号", "员工编号", "开始日期", "结束日期", "学历", "学校名称", "专业", "描述" };
    }

    /// <summary>
    /// 包含了员工教育经历表（Education）中所要用到的列的英文名称，
    /// 此结构所包含的英文名称对小写是敏感的
    /// 主要是为了方便代码的后继维护工作，更重要是为下
    /// 一层提供中英列名称的对照
    /// </summary>
    public struct EducationEnColumn
    {
        /// "educationid"
        public const string EDUCATIONID = "educationid";
        /// "employeeid"
        public const string EMPLOYEEID = "employeeid";
        /// "startdate"
        public const string STARTDATE = "startdate";
        /// "enddate"
        public const string ENDDATE = "enddate";
        /// "degree"
        public const string DEGREE = "degree";
        /// "shoolname"
        public const string SHOOLNAME = "shoolname";
        /// "major"
        public const string MAJOR = "major";
        /// "description"
        public const string DESCRIPTION = "description";
        /// <summary>
        /// When a column is added, keep this order in step with the caption array, because the two
        /// are paired only by position.
        /// </summary>
        public static readonly string[] Columns = new string[] { "educationid", "employeeid", "startdate", "enddate", "degree", "shoolname", "major", "description" };
    }
}
