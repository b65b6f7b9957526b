/*
 * Pairs the five columns of the ResumeDetail table with Chinese captions. ResumeDetailCnColumn
 * holds the captions and ResumeDetailEnColumn the column names, and both Columns arrays use the
 * same order, so one index names the same column in each.
 */
namespace humanresource.business.bi
{
    /// <summary>
    /// 包含了常驻表（ResumeDetail）列标题的中文说明和英文列名称
    /// </summary>
    public struct ResumeDetailCnColumn
    {
        /// "简历编号"
        public const string RESUMEDETAILID = "简历编号";
        /// "字段名称"
        public const string FIELDNAME = "字段名称";
        /// "人才网名称"
        public const string WEBSITENAME = "人才网名称";
        /// "开始文本"
        public const string STARTWORD = "开始文本";
        /// "结束文本"
        public const string ENDWORD = "结束文本";
        /// <summary>
        /// Pairs with ResumeDetailEnColumn.Columns by index; for example, index 2, 人才网名称, matches
        /// websitename.
        /// </summary>
        public static readonly string[] Columns = new string[] { "简历编号", "字段名称", "人才网名称", "开始文本", "结束文本" };
    }

    /// <summary>
    /// 包含了简历分析表（ResumeDetail）中所要用到的列的英文名称，
    /// 此结构所包含的英文名称对小写是敏感的
    /// 主要是为了方便代码的后继维护工作，更重要是为下
    /// 一层提供中英列名称的对照
    /// </summary>
    public struct ResumeDetailEnColumn
    {
        /// "resumedetailid"
        public const string RESUMEDETAILID = "resumedetailid";
        /// "fieldname"
        public const string FIELDNAME = "fieldname";
        /// "websitename"
        public const string WEBSITENAME = "websitename";
        /// "startword"
        public const string STARTWORD = "startword";
        /// "endword"
        public const string ENDWORD = "endword";
        /// <summary>
        /// Adding or reordering a name here needs the same change in the caption array.
        /// </summary>
        public static readonly string[] Columns = new string[] { "resumedetailid", "fieldname", "websitename", "startword", "endword" };
    }
}
