namespace rennenex.business.bi
{
    /// <summary>
    /// 对应QueryNode各字段的对应英文信息
    /// </summary>
    public struct QueryNodeEnColumn
    {
      /// <summary>
      /// "QUERYNODEID" : ("querynodeid")
      /// </summary>
      public const string QUERYNODEID = "querynodeid";
      /// <summary>
      /// "QUERYNODENAME" : ("querynodename")
      /// </summary>
      public const string QUERYNODENAME = "querynodename";
      /// <summary>
      /// "QUERYNAME" : ("queryname")
      /// </summary>
      public const string QUERYNAME = "queryname";
      /// <summary>
      /// "TABLENAME" : ("tablename")
      /// </summary>
      public const string TABLENAME = "tablename";
      /// <summary>
      /// "FIELDNAME" : ("fieldname")
      /// </summary>
      public const string FIELDNAME = "fieldname";
      /// <summary>
      /// "FIELDTYPE" : ("fieldtype")
      /// </summary>
      public const string FIELDTYPE = "fieldtype";
      /// <summary>
      /// "KINDNAME" : ("kindname")
      /// </summary>
      public const string KINDNAME = "kindname";
      /// <summary>
      /// "QUERYDIALOG" : ("querydialog")
      /// </summary>
      public const string QUERYDIALOG = "querydialog";
      /// <summary>
      /// "ISVISIBLE" : ("isvisible")
      /// </summary>
      public const string ISVISIBLE = "isvisible";

      /// <summary>
      ///  定义QueryNode各字段的对应英文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        QueryNodeEnColumn.QUERYNODEID,
        QueryNodeEnColumn.QUERYNODENAME,
        QueryNodeEnColumn.QUERYNAME,
        QueryNodeEnColumn.TABLENAME,
        QueryNodeEnColumn.FIELDNAME,
        QueryNodeEnColumn.FIELDTYPE,
        QueryNodeEnColumn.KINDNAME,
        QueryNodeEnColumn.QUERYDIALOG,
        QueryNodeEnColumn.ISVISIBLE
      };

}
}
