namespace rennenex.business.bi
{
    /// <summary>
    /// 对应UIObject各字段的对应英文信息
    /// </summary>
    public struct UIObjectEnColumn
    {
      /// <summary>
      /// "UIOBJECTID" : ("uiobjectid")
      /// </summary>
      public const string UIOBJECTID = "uiobjectid";
      /// <summary>
      /// "SYSTEMID" : ("systemid")
      /// </summary>
      public const string SYSTEMID = "systemid";
      /// <summary>
      /// "MODULEID" : ("moduleid")
      /// </summary>
      public const string MODULEID = "moduleid";
      /// <summary>
      /// "UIOBJECTNAME" : ("uiobjectname")
      /// </summary>
      public const string UIOBJECTNAME = "uiobjectname";
      /// <summary>
      /// "CHINESENAME" : ("chinesename")
      /// </summary>
      public const string CHINESENAME = "chinesename";
      /// <summary>
      /// "UIOBJECTTYPE" : ("uiobjecttype")
      /// </summary>
      public const string UIOBJECTTYPE = "uiobjecttype";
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
      ///  定义UIObject各字段的对应英文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        UIObjectEnColumn.UIOBJECTID,
        UIObjectEnColumn.SYSTEMID,
        UIObjectEnColumn.MODULEID,
        UIObjectEnColumn.UIOBJECTNAME,
        UIObjectEnColumn.CHINESENAME,
        UIObjectEnColumn.UIOBJECTTYPE,
        UIObjectEnColumn.DESCRIPTION,
        UIObjectEnColumn.BUILDDATE,
        UIObjectEnColumn.CHANGEDATE,
        UIObjectEnColumn.MANAGER
      };

}
}
