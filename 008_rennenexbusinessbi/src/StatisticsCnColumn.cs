namespace rennenex.business.bi
{
    /// <summary>
    /// 对应Statistics各字段的对应中文信息
    /// </summary>
    public struct StatisticsCnColumn
    {
      /// <summary>
      /// "statisticsid" : ("统计编号")
      /// </summary>
      public const string STATISTICSID = "统计编号";
      /// <summary>
      /// "statname" : ("统计名称")
      /// </summary>
      public const string STATNAME = "统计名称";
      /// <summary>
      /// "queryname" : ("查询名称")
      /// </summary>
      public const string QUERYNAME = "查询名称";
      /// <summary>
      /// "tablename" : ("表名")
      /// </summary>
      public const string TABLENAME = "表名";
      /// <summary>
      /// "description" : ("描述")
      /// </summary>
      public const string DESCRIPTION = "描述";

      /// <summary>
      ///  定义Statistics各字段的对应中文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        StatisticsCnColumn.STATISTICSID,
        StatisticsCnColumn.STATNAME,
        StatisticsCnColumn.QUERYNAME,
        StatisticsCnColumn.TABLENAME,
        StatisticsCnColumn.DESCRIPTION
      };

}
}
