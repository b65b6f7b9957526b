namespace rennenex.business.bi
{
    /// <summary>
    /// 对应RoleModule各字段的对应英文信息
    /// </summary>
    public struct RoleModuleEnColumn
    {
      /// <summary>
      /// "ROLEMODULEID" : ("rolemoduleid")
      /// </summary>
      public const string ROLEMODULEID = "rolemoduleid";
      /// <summary>
      /// "ROLEID" : ("roleid")
      /// </summary>
      public const string ROLEID = "roleid";
      /// <summary>
      /// "MODULEID" : ("moduleid")
      /// </summary>
      public const string MODULEID = "moduleid";

      /// <summary>
      ///  定义RoleModule各字段的对应英文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        RoleModuleEnColumn.ROLEMODULEID,
        RoleModuleEnColumn.ROLEID,
        RoleModuleEnColumn.MODULEID
      };

}
}
