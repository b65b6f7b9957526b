namespace rennenex.business.bi
{
    /// <summary>
    /// 对应System各字段的对应英文信息
    /// </summary>
    public struct SystemEnColumn
    {
      /// <summary>
      /// "SYSTEMID" : ("systemid")
      /// </summary>
      public const string SYSTEMID = "systemid";
      /// <summary>
      /// "SYSTEMNAME" : ("systemname")
      /// </summary>
      public const string SYSTEMNAME = "systemname";
      /// <summary>
      /// "CHINESENAME" : ("chinesename")
      /// </summary>
      public const string CHINESENAME = "chinesename";
      /// <summary>
      /// "DESCRIPTION" : ("description")
      /// </summary>
      public const string DESCRIPTION = "description";
      /// <summary>
      /// "STARTDATE" : ("startdate")
      /// </summary>
      public const string STARTDATE = "startdate";
      /// <summary>
      /// "ENDDATE" : ("enddate")
      /// </summary>
      public const string ENDDATE = "enddate";
      /// <summary>
      /// "MANAGER" : ("manager")
      /// </summary>
      public const string MANAGER = "manager";

      /// <summary>
      ///  定义System各字段的对应英文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        SystemEnColumn.SYSTEMID,
        SystemEnColumn.SYSTEMNAME,
        SystemEnColumn.CHINESENAME,
        SystemEnColumn.DESCRIPTION,
        SystemEnColumn.STARTDATE,
        SystemEnColumn.ENDDATE,
        SystemEnColumn.MANAGER
      };

}
}
