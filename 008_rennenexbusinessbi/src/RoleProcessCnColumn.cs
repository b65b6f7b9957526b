namespace rennenex.business.bi
{
    /// <summary>
    /// 对应RoleProcess各字段的对应中文信息
    /// </summary>
    public struct RoleProcessCnColumn
    {
      /// <summary>
      /// "roleprocessid" : ("角色操作编号")
      /// </summary>
      public const string ROLEPROCESSID = "角色操作编号";
      /// <summary>
      /// "roleid" : ("角色编号")
      /// </summary>
      public const string ROLEID = "角色编号";
      /// <summary>
      /// "processid" : ("操作编号")
      /// </summary>
      public const string PROCESSID = "操作编号";

      /// <summary>
      ///  定义RoleProcess各字段的对应中文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        RoleProcessCnColumn.ROLEPROCESSID,
        RoleProcessCnColumn.ROLEID,
        RoleProcessCnColumn.PROCESSID
      };

}
}
