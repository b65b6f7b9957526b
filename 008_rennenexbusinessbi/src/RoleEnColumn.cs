namespace rennenex.business.bi
{
    /// <summary>
    /// 对应Role各字段的对应英文信息
    /// </summary>
    public struct RoleEnColumn
    {
      /// <summary>
      /// "ROLEID" : ("roleid")
      /// </summary>
      public const string ROLEID = "roleid";
      /// <summary>
      /// "ROLENAME" : ("rolename")
      /// </summary>
      public const string ROLENAME = "rolename";
      /// <summary>
      /// "DESCRIPTION" : ("description")
      /// </summary>
      public const string DESCRIPTION = "description";

      /// <summary>
      ///  定义Role各字段的对应英文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        RoleEnColumn.ROLEID,
        RoleEnColumn.ROLENAME,
        RoleEnColumn.DESCRIPTION
      };

}
}
