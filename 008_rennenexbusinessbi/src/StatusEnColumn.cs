namespace rennenex.business.bi
{
    /// <summary>
    /// 对应Status各字段的对应英文信息
    /// </summary>
    public struct StatusEnColumn
    {
      /// <summary>
      /// "STATUSID" : ("statusid")
      /// </summary>
      public const string STATUSID = "statusid";
      /// <summary>
      /// "FLOWID" : ("flowid")
      /// </summary>
      public const string FLOWID = "flowid";
      /// <summary>
      /// "STATUSNAME" : ("statusname")
      /// </summary>
      public const string STATUSNAME = "statusname";
      /// <summary>
      /// "DESCRIPTION" : ("description")
      /// </summary>
      public const string DESCRIPTION = "description";

      /// <summary>
      ///  定义Status各字段的对应英文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        StatusEnColumn.STATUSID,
        StatusEnColumn.FLOWID,
        StatusEnColumn.STATUSNAME,
        StatusEnColumn.DESCRIPTION
      };

}
}
