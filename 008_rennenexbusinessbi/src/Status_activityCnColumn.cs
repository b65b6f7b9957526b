namespace rennenex.business.bi
{
    /// <summary>
    /// 对应Status_activity各字段的对应中文信息
    /// </summary>
    public struct Status_activityCnColumn
    {
      /// <summary>
      /// "status_activityid" : ("状态动作编号")
      /// </summary>
      public const string STATUS_ACTIVITYID = "状态动作编号";
      /// <summary>
      /// "statusid" : ("状态编号")
      /// </summary>
      public const string STATUSID = "状态编号";
      /// <summary>
      /// "activityid" : ("动作编号")
      /// </summary>
      public const string ACTIVITYID = "动作编号";

      /// <summary>
      ///  定义Status_activity各字段的对应中文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        Status_activityCnColumn.STATUS_ACTIVITYID,
        Status_activityCnColumn.STATUSID,
        Status_activityCnColumn.ACTIVITYID
      };

}
}
