namespace rennenex.business.bi
{
    /// <summary>
    /// 对应SystemModule各字段的对应英文信息
    /// </summary>
    public struct SystemModuleEnColumn
    {
      /// <summary>
      /// "MODULEID" : ("moduleid")
      /// </summary>
      public const string MODULEID = "moduleid";
      /// <summary>
      /// "SYSTEMID" : ("systemid")
      /// </summary>
      public const string SYSTEMID = "systemid";
      /// <summary>
      /// "MODULENAME" : ("modulename")
      /// </summary>
      public const string MODULENAME = "modulename";
      /// <summary>
      /// "CHINESENAME" : ("chinesename")
      /// </summary>
      public const string CHINESENAME = "chinesename";
      /// <summary>
      /// "DESCRIPTION" : ("description")
      /// </summary>
      public const string DESCRIPTION = "description";
      /// <summary>
      /// "BUILDDATE" : ("builddate")
      /// </summary>
      public const string BUILDDATE = "builddate";
      /// <summary>
      /// "CHANGEDATE" : ("changedate")
      /// </summary>
      public const string CHANGEDATE = "changedate";
      /// <summary>
      /// "MANAGER" : ("manager")
      /// </summary>
      public const string MANAGER = "manager";

      /// <summary>
      ///  定义SystemModule各字段的对应英文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        SystemModuleEnColumn.MODULEID,
        SystemModuleEnColumn.SYSTEMID,
        SystemModuleEnColumn.MODULENAME,
        SystemModuleEnColumn.CHINESENAME,
        SystemModuleEnColumn.DESCRIPTION,
        SystemModuleEnColumn.BUILDDATE,
        SystemModuleEnColumn.CHANGEDATE,
        SystemModuleEnColumn.MANAGER
      };

}
}
