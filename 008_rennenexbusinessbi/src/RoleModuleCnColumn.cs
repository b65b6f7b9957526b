namespace rennenex.business.bi
{
    /// <summary>
    /// 对应RoleModule各字段的对应中文信息
    /// </summary>
    public struct RoleModuleCnColumn
    {
      /// <summary>
      /// "rolemoduleid" : ("角色模块编号")
      /// </summary>
      public const string ROLEMODULEID = "角色模块编号";
      /// <summary>
      /// "roleid" : ("角色编号")
      /// </summary>
      public const string ROLEID = "角色编号";
      /// <summary>
      /// "moduleid" : ("模块编号")
      /// </summary>
      public const string MODULEID = "模块编号";

      /// <summary>
      ///  定义RoleModule各字段的对应中文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        RoleModuleCnColumn.ROLEMODULEID,
        RoleModuleCnColumn.ROLEID,
        RoleModuleCnColumn.MODULEID
      };

}
}
