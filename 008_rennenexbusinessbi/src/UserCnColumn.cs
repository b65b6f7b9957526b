namespace rennenex.business.bi
{
    /// <summary>
    /// 对应User各字段的对应中文信息
    /// </summary>
    public struct UserCnColumn
    {
      /// <summary>
      /// "userid" : ("用户编号")
      /// </summary>
      public const string USERID = "用户编号";
      /// <summary>
      /// "roleid" : ("角色编号")
      /// </summary>
      public const string ROLEID = "角色编号";
      /// <summary>
      /// "username" : ("用户名")
      /// </summary>
      public const string USERNAME = "用户名";
      /// <summary>
      /// "password" : ("密码")
      /// </summary>
      public const string PASSWORD = "密码";
      /// <summary>
      /// "userstatus" : ("用户状态")
      /// </summary>
      public const string USERSTATUS = "用户状态";
      /// <summary>
      /// "description" : ("备注")
      /// </summary>
      public const string DESCRIPTION = "备注";

      /// <summary>
      ///  定义User各字段的对应中文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        UserCnColumn.USERID,
        UserCnColumn.ROLEID,
        UserCnColumn.USERNAME,
        UserCnColumn.PASSWORD,
        UserCnColumn.USERSTATUS,
        UserCnColumn.DESCRIPTION
      };

}
}
