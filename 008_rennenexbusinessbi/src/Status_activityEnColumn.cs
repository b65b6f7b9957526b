namespace rennenex.business.bi
{
    /// <summary>
    /// 对应Status_activity各字段的对应英文信息
    /// </summary>
    public struct Status_activityEnColumn
    {
      /// <summary>
      /// "STATUS_ACTIVITYID" : ("status_activityid")
      /// </summary>
      public const string STATUS_ACTIVITYID = "status_activityid";
      /// <summary>
      /// "STATUSID" : ("statusid")
      /// </summary>
      public const string STATUSID = "statusid";
      /// <summary>
      /// "ACTIVITYID" : ("activityid")
      /// </summary>
      public const string ACTIVITYID = "activityid";

      /// <summary>
      ///  定义Status_activity各字段的对应英文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        Status_activityEnColumn.STATUS_ACTIVITYID,
        Status_activityEnColumn.STATUSID,
        Status_activityEnColumn.ACTIVITYID
      };

}
}
