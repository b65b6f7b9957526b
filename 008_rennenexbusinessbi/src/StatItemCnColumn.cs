namespace rennenex.business.bi
{
    /// <summary>
    /// 对应StatItem各字段的对应中文信息
    /// </summary>
    public struct StatItemCnColumn
    {
      /// <summary>
      /// "statitemid" : ("统计项目编号")
      /// </summary>
      public const string STATITEMID = "统计项目编号";
      /// <summary>
      /// "statisticsid" : ("统计编号")
      /// </summary>
      public const string STATISTICSID = "统计编号";
      /// <summary>
      /// "statitemname" : ("统计项目名称")
      /// </summary>
      public const string STATITEMNAME = "统计项目名称";
      /// <summary>
      /// "fieldname" : ("字段名")
      /// </summary>
      public const string FIELDNAME = "字段名";
      /// <summary>
      /// "statsql" : ("sql脚本")
      /// </summary>
      public const string STATSQL = "sql脚本";
      /// <summary>
      /// "description" : ("备注")
      /// </summary>
      public const string DESCRIPTION = "备注";
      /// <summary>
      /// "isnumber" : ("是否数字")
      /// </summary>
      public const string ISNUMBER = "是否数字";
      /// <summary>
      /// "canselectfunction" : ("能否选择函数")
      /// </summary>
      public const string CANSELECTFUNCTION = "能否选择函数";
      /// <summary>
      /// "canselectgroup" : ("能否分组")
      /// </summary>
      public const string CANSELECTGROUP = "能否分组";
      /// <summary>
      /// "canselectcondition" : ("能否查询条件")
      /// </summary>
      public const string CANSELECTCONDITION = "能否查询条件";
      /// <summary>
      /// "isgroup" : ("是否分组")
      /// </summary>
      public const string ISGROUP = "是否分组";

      /// <summary>
      ///  定义StatItem各字段的对应中文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        StatItemCnColumn.STATITEMID,
        StatItemCnColumn.STATISTICSID,
        StatItemCnColumn.STATITEMNAME,
        StatItemCnColumn.FIELDNAME,
        StatItemCnColumn.STATSQL,
        StatItemCnColumn.DESCRIPTION,
        StatItemCnColumn.ISNUMBER,
        StatItemCnColumn.CANSELECTFUNCTION,
        StatItemCnColumn.CANSELECTGROUP,
        StatItemCnColumn.CANSELECTCONDITION,
        StatItemCnColumn.ISGROUP
      };

}
}
