namespace rennenex.business.bi
{
    /// <summary>
    /// 对应SystemModule各字段的对应中文信息
    /// </summary>
    public struct SystemModuleCnColumn
    {
      /// <summary>
      /// "moduleid" : ("模块编号")
      /// </summary>
      public const string MODULEID = "模块编号";
      /// <summary>
      /// "systemid" : ("系统编号")
      /// </summary>
      public const string SYSTEMID = "系统编号";
      /// <summary>
      /// "modulename" : ("模块名称")
      /// </summary>
      public const string MODULENAME = "模块名称";
      /// <summary>
      /// "chinesename" : ("中文名称")
      /// </summary>
      public const string CHINESENAME = "中文名称";
      /// <summary>
      /// "description" : ("备注")
      /// </summary>
      public const string DESCRIPTION = "备注";
      /// <summary>
      /// "builddate" : ("创建日期")
      /// </summary>
      public const string BUILDDATE = "创建日期";
      /// <summary>
      /// "changedate" : ("最后修改日期")
      /// </summary>
      public const string CHANGEDATE = "最后修改日期";
      /// <summary>
      /// "manager" : ("管理员")
      /// </summary>
      public const string MANAGER = "管理员";

      /// <summary>
      ///  定义SystemModule各字段的对应中文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        SystemModuleCnColumn.MODULEID,
        SystemModuleCnColumn.SYSTEMID,
        SystemModuleCnColumn.MODULENAME,
        SystemModuleCnColumn.CHINESENAME,
        SystemModuleCnColumn.DESCRIPTION,
        SystemModuleCnColumn.BUILDDATE,
        SystemModuleCnColumn.CHANGEDATE,
        SystemModuleCnColumn.MANAGER
      };

}
}
