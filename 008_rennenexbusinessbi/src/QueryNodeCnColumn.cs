namespace rennenex.business.bi
{
    /// <summary>
    /// 对应QueryNode各字段的对应中文信息
    /// </summary>
    public struct QueryNodeCnColumn
    {
      /// <summary>
      /// "querynodeid" : ("查询节点编号")
      /// </summary>
      public const string QUERYNODEID = "查询节点编号";
      /// <summary>
      /// "querynodename" : ("查询节点名称")
      /// </summary>
      public const string QUERYNODENAME = "查询节点名称";
      /// <summary>
      /// "queryname" : ("查询名称")
      /// </summary>
      public const string QUERYNAME = "查询名称";
      /// <summary>
      /// "tablename" : ("表名")
      /// </summary>
      public const string TABLENAME = "表名";
      /// <summary>
      /// "fieldname" : ("字段名")
      /// </summary>
      public const string FIELDNAME = "字段名";
      /// <summary>
      /// "fieldtype" : ("字段类型编号")
      /// </summary>
      public const string FIELDTYPE = "字段类型编号";
      /// <summary>
      /// "kindname" : ("大类名称")
      /// </summary>
      public const string KINDNAME = "大类名称";
      /// <summary>
      /// "querydialog" : ("对话框类型")
      /// </summary>
      public const string QUERYDIALOG = "对话框类型";
      /// <summary>
      /// "isvisible" : ("是否显示")
      /// </summary>
      public const string ISVISIBLE = "是否显示";

      /// <summary>
      ///  定义QueryNode各字段的对应中文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        QueryNodeCnColumn.QUERYNODEID,
        QueryNodeCnColumn.QUERYNODENAME,
        QueryNodeCnColumn.QUERYNAME,
        QueryNodeCnColumn.TABLENAME,
        QueryNodeCnColumn.FIELDNAME,
        QueryNodeCnColumn.FIELDTYPE,
        QueryNodeCnColumn.KINDNAME,
        QueryNodeCnColumn.QUERYDIALOG,
        QueryNodeCnColumn.ISVISIBLE
      };

}
}
