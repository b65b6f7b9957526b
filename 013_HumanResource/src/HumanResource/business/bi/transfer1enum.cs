/*
 * Pairs the eight columns of the transfer table with Chinese captions. Transfer1CnColumn holds the
 * captions and Transfer1EnColumn the column names, and the two Columns arrays share one order so
 * an index links a caption to its column.
 */
namespace humanresource.business.bi
{
    /// <summary>
    /// 包含了常驻表（Tranfer1）列标题的中文说明和英文列名称
    /// </summary>
    public struct Transfer1CnColumn
    {
        /// "异动编号"
        public const string TRANSFERID = "异动编号";
        /// "异动单号"
        public const string TRANSFERNO = "异动单号";
        /// "异动名称"
        public const string TRANSFERNAME = "异动名称";
        /// "生效日期"
        public const string EFFECTDATE = "生效日期";
        /// "审核状态"
        public const string STATUS = "审核状态";
        /// "审核人"
        public const string AUDITOR = "审核人";
        /// "附加意见"
        public const string DESCRIPTION = "附加意见";
        /// "提交日期"
        public const string SUBMITDATE = "提交日期";
        /// <summary>
        /// This array is aligned by index with Transfer1EnColumn.Columns. For example, index 4,
        /// 审核状态, pairs with status, and index 6, 附加意见, with description.
        /// </summary>
        public static readonly string[] Columns = new string[] { "异动编号", "异动单号", "异动名称", "生效日期", "审核状态", "审核人", "附加意见", "提交日期" };
    }

    /// <summary>
    /// 包含了异动（Tranfer1）表中所要用到的列的英文名称，
    /// 此结构所包含的英文名称对小写是敏感的
    /// 主要是为了方便代码的后继维护工作，更重要是为下
    /// 一层提供中英列名称的对照
    /// </summary>
    public struct Transfer1EnColumn
    {
        /// "transferid"
        public const string TRANSFERID = "transferid";
        /// "transferno"
        public const string TRANSFERNO = "transferno";
        /// "transfername"
        public const string TRANSFERNAME = "transfername";
        /// "effectdate"
        public const string EFFECTDATE = "effectdate";
        /// "status"
        public const string STATUS = "status";
        /// "auditor"
        public const string AUDITOR = "auditor";
        /// "description"
        public const string DESCRIPTION = "description";
        /// "submitdate"
        public const string SUBMITDATE = "submitdate";
        /// <summary>
        /// Any column added here needs its caption at the same index in Transfer1CnColumn.Columns.
        /// </summary>
        public static readonly string[] Columns = new string[] { "transferid", "transferno", "transfername", "effectdate", "status", "auditor", "description", "submitdate" };
    }
}
