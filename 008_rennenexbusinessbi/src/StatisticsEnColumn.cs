namespace rennenex.business.bi
{
    /// <summary>
    /// 对应Statistics各字段的对应英文信息
    /// </summary>
    public struct StatisticsEnColumn
    {
      /// <summary>
      /// "STATISTICSID" : ("statisticsid")
      /// </summary>
      public const string STATISTICSID = "statisticsid";
      /// <summary>
      /// "STATNAME" : ("statname")
      /// </summary>
      public const string STATNAME = "statname";
      /// <summary>
      /// "QUERYNAME" : ("queryname")
      /// </summary>
      public const string QUERYNAME = "queryname";
      /// <summary>
      /// "TABLENAME" : ("tablename")
      /// </summary>
      public const string TABLENAME = "tablename";
      /// <summary>
      /// "DESCRIPTION" : ("description")
      /// </summary>
      public const string DESCRIPTION = "description";

      /// <summary>
      ///  定义Statistics各字段的对应英文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        StatisticsEnColumn.STATISTICSID,
        StatisticsEnColumn.STATNAME,
        StatisticsEnColumn.QUERYNAME,
        StatisticsEnColumn.TABLENAME,
        StatisticsEnColumn.DESCRIPTION
      };

}
}
