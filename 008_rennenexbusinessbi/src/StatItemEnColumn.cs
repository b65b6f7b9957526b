namespace rennenex.business.bi
{
    /// <summary>
    /// 对应StatItem各字段的对应英文信息
    /// </summary>
    public struct StatItemEnColumn
    {
      /// <summary>
      /// "STATITEMID" : ("statitemid")
      /// </summary>
      public const string STATITEMID = "statitemid";
      /// <summary>
      /// "STATISTICSID" : ("statisticsid")
      /// </summary>
      public const string STATISTICSID = "statisticsid";
      /// <summary>
      /// "STATITEMNAME" : ("statitemname")
      /// </summary>
      public const string STATITEMNAME = "statitemname";
      /// <summary>
      /// "FIELDNAME" : ("fieldname")
      /// </summary>
      public const string FIELDNAME = "fieldname";
      /// <summary>
      /// "STATSQL" : ("statsql")
      /// </summary>
      public const string STATSQL = "statsql";
      /// <summary>
      /// "DESCRIPTION" : ("description")
      /// </summary>
      public const string DESCRIPTION = "description";
      /// <summary>
      /// "ISNUMBER" : ("isnumber")
      /// </summary>
      public const string ISNUMBER = "isnumber";
      /// <summary>
      /// "CANSELECTFUNCTION" : ("canselectfunction")
      /// </summary>
      public const string CANSELECTFUNCTION = "canselectfunction";
      /// <summary>
      /// "CANSELECTGROUP" : ("canselectgroup")
      /// </summary>
      public const string CANSELECTGROUP = "canselectgroup";
      /// <summary>
      /// "CANSELECTCONDITION" : ("canselectcondition")
      /// </summary>
      public const string CANSELECTCONDITION = "canselectcondition";
      /// <summary>
      /// "ISGROUP" : ("isgroup")
      /// </summary>
      public const string ISGROUP = "isgroup";

      /// <summary>
      ///  定义StatItem各字段的对应英文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        StatItemEnColumn.STATITEMID,
        StatItemEnColumn.STATISTICSID,
        StatItemEnColumn.STATITEMNAME,
        StatItemEnColumn.FIELDNAME,
        StatItemEnColumn.STATSQL,
        StatItemEnColumn.DESCRIPTION,
        StatItemEnColumn.ISNUMBER,
        StatItemEnColumn.CANSELECTFUNCTION,
        StatItemEnColumn.CANSELECTGROUP,
        StatItemEnColumn.CANSELECTCONDITION,
        StatItemEnColumn.ISGROUP
      };

}
}
