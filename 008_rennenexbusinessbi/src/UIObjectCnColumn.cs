namespace rennenex.business.bi
{
    /// <summary>
    /// 对应UIObject各字段的对应中文信息
    /// </summary>
    public struct UIObjectCnColumn
    {
      /// <summary>
      /// "uiobjectid" : ("界面对象编号")
      /// </summary>
      public const string UIOBJECTID = "界面对象编号";
      /// <summary>
      /// "systemid" : ("系统编号")
      /// </summary>
      public const string SYSTEMID = "系统编号";
      /// <summary>
      /// "moduleid" : ("模块编号")
      /// </summary>
      public const string MODULEID = "模块编号";
      /// <summary>
      /// "uiobjectname" : ("界面对象名称")
      /// </summary>
      public const string UIOBJECTNAME = "界面对象名称";
      /// <summary>
      /// "chinesename" : ("中文名称")
      /// </summary>
      public const string CHINESENAME = "中文名称";
      /// <summary>
      /// "uiobjecttype" : ("界面对象类型")
      /// </summary>
      public const string UIOBJECTTYPE = "界面对象类型";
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
      ///  定义UIObject各字段的对应中文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        UIObjectCnColumn.UIOBJECTID,
        UIObjectCnColumn.SYSTEMID,
        UIObjectCnColumn.MODULEID,
        UIObjectCnColumn.UIOBJECTNAME,
        UIObjectCnColumn.CHINESENAME,
        UIObjectCnColumn.UIOBJECTTYPE,
        UIObjectCnColumn.DESCRIPTION,
        UIObjectCnColumn.BUILDDATE,
        UIObjectCnColumn.CHANGEDATE,
        UIObjectCnColumn.MANAGER
      };

}
}
