namespace rennenex.business.bi
{
    /// <summary>
    /// 对应Role各字段的对应中文信息
    /// </summary>
    public struct RoleCnColumn
    {
      /// <summary>
      /// "roleid" : ("角色编号")
      /// </summary>
      public const string ROLEID = "角色编号";
      /// <summary>
      /// "rolename" : ("角色名称")
      /// </summary>
      public const string ROLENAME = "角色名称";
      /// <summary>
      /// "description" : ("备注")
      /// </summary>
      public const string DESCRIPTION = "备注";

      /// <summary>
      ///  定义Role各字段的对应中文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        RoleCnColumn.ROLEID,
        RoleCnColumn.ROLENAME,
        RoleCnColumn.DESCRIPTION
      };

}
}
