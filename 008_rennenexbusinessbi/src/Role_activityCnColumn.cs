namespace rennenex.business.bi
{
    /// <summary>
    /// 对应Role_activity各字段的对应中文信息
    /// </summary>
    public struct Role_activityCnColumn
    {
      /// <summary>
      /// "role_activityid" : ("角色动作编号")
      /// </summary>
      public const string ROLE_ACTIVITYID = "角色动作编号";
      /// <summary>
      /// "roleid" : ("角色编号")
      /// </summary>
      public const string ROLEID = "角色编号";
      /// <summary>
      /// "activityid" : ("动作编号")
      /// </summary>
      public const string ACTIVITYID = "动作编号";

      /// <summary>
      ///  定义Role_activity各字段的对应中文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        Role_activityCnColumn.ROLE_ACTIVITYID,
        Role_activityCnColumn.ROLEID,
        Role_activityCnColumn.ACTIVITYID
      };

}
}
