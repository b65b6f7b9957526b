namespace rennenex.business.bi
{
    /// <summary>
    /// 对应RoleProcess各字段的对应英文信息
    /// </summary>
    public struct RoleProcessEnColumn
    {
      /// <summary>
      /// "ROLEPROCESSID" : ("roleprocessid")
      /// </summary>
      public const string ROLEPROCESSID = "roleprocessid";
      /// <summary>
      /// "ROLEID" : ("roleid")
      /// </summary>
      public const string ROLEID = "roleid";
      /// <summary>
      /// "PROCESSID" : ("processid")
      /// </summary>
      public const string PROCESSID = "processid";

      /// <summary>
      ///  定义RoleProcess各字段的对应英文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        RoleProcessEnColumn.ROLEPROCESSID,
        RoleProcessEnColumn.ROLEID,
        RoleProcessEnColumn.PROCESSID
      };

}
}
