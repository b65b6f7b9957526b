namespace rennenex.business.bi
{
    /// <summary>
    /// 对应Type各字段的对应英文信息
    /// </summary>
    public struct TypeEnColumn
    {
      /// <summary>
      /// "TYPEID" : ("typeid")
      /// </summary>
      public const string TYPEID = "typeid";
      /// <summary>
      /// "TYPENAME" : ("typename")
      /// </summary>
      public const string TYPENAME = "typename";
      /// <summary>
      /// "KINDID" : ("kindid")
      /// </summary>
      public const string KINDID = "kindid";
      /// <summary>
      /// "PARENTTYPEID" : ("parenttypeid")
      /// </summary>
      public const string PARENTTYPEID = "parenttypeid";
      /// <summary>
      /// "ATTR1" : ("attr1")
      /// </summary>
      public const string ATTR1 = "attr1";
      /// <summary>
      /// "ATTR2" : ("attr2")
      /// </summary>
      public const string ATTR2 = "attr2";
      /// <summary>
      /// "ATTR3" : ("attr3")
      /// </summary>
      public const string ATTR3 = "attr3";
      /// <summary>
      /// "DESCRIPTION" : ("description")
      /// </summary>
      public const string DESCRIPTION = "description";

      /// <summary>
      ///  定义Type各字段的对应英文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        TypeEnColumn.TYPEID,
        TypeEnColumn.TYPENAME,
        TypeEnColumn.KINDID,
        TypeEnColumn.PARENTTYPEID,
        TypeEnColumn.ATTR1,
        TypeEnColumn.ATTR2,
        TypeEnColumn.ATTR3,
        TypeEnColumn.DESCRIPTION
      };

}
}
