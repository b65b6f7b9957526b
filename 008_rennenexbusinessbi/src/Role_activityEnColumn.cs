namespace rennenex.business.bi
{
    /// <summary>
    /// 对应Role_activity各字段的对应英文信息
    /// </summary>
    public struct Role_activityEnColumn
    {
      /// <summary>
      /// "ROLE_ACTIVITYID" : ("role_activityid")
      /// </summary>
      public const string ROLE_ACTIVITYID = "role_activityid";
      /// <summary>
      /// "ROLEID" : ("roleid")
      /// </summary>
      public const string ROLEID = "roleid";
      /// <summary>
      /// "ACTIVITYID" : ("activityid")
      /// </summary>
      public const string ACTIVITYID = "activityid";

      /// <summary>
      ///  定义Role_activity各字段的对应英文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        Role_activityEnColumn.ROLE_ACTIVITYID,
        Role_activityEnColumn.ROLEID,
        Role_activityEnColumn.ACTIVITYID
      };

}
}
