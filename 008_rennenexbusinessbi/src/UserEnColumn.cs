namespace rennenex.business.bi
{
    /// <summary>
    /// 对应User各字段的对应英文信息
    /// </summary>
    public struct UserEnColumn
    {
      /// <summary>
      /// "USERID" : ("userid")
      /// </summary>
      public const string USERID = "userid";
      /// <summary>
      /// "ROLEID" : ("roleid")
      /// </summary>
      public const string ROLEID = "roleid";
      /// <summary>
      /// "USERNAME" : ("username")
      /// </summary>
      public const string USERNAME = "username";
      /// <summary>
      /// "PASSWORD" : ("password")
      /// </summary>
      public const string PASSWORD = "password";
      /// <summary>
      /// "USERSTATUS" : ("userstatus")
      /// </summary>
      public const string USERSTATUS = "userstatus";
      /// <summary>
      /// "DESCRIPTION" : ("description")
      /// </summary>
      public const string DESCRIPTION = "description";

      /// <summary>
      ///  定义User各字段的对应英文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        UserEnColumn.USERID,
        UserEnColumn.ROLEID,
        UserEnColumn.USERNAME,
        UserEnColumn.PASSWORD,
        UserEnColumn.USERSTATUS,
        UserEnColumn.DESCRIPTION
      };

}
}
