namespace rennenex.business.bi
{
    /// <summary>
    /// 对应Type各字段的对应中文信息
    /// </summary>
    public struct TypeCnColumn
    {
      /// <summary>
      /// "typeid" : ("小类编号")
      /// </summary>
      public const string TYPEID = "小类编号";
      /// <summary>
      /// "typename" : ("小类名称")
      /// </summary>
      public const string TYPENAME = "小类名称";
      /// <summary>
      /// "kindid" : ("大类编号")
      /// </summary>
      public const string KINDID = "大类编号";
      /// <summary>
      /// "parenttypeid" : ("上级小类编号")
      /// </summary>
      public const string PARENTTYPEID = "上级小类编号";
      /// <summary>
      /// "attr1" : ("自定义属性一")
      /// </summary>
      public const string ATTR1 = "自定义属性一";
      /// <summary>
      /// "attr2" : ("自定义属性二")
      /// </summary>
      public const string ATTR2 = "自定义属性二";
      /// <summary>
      /// "attr3" : ("自定义属性三")
      /// </summary>
      public const string ATTR3 = "自定义属性三";
      /// <summary>
      /// "description" : ("描述")
      /// </summary>
      public const string DESCRIPTION = "描述";

      /// <summary>
      ///  定义Type各字段的对应中文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        TypeCnColumn.TYPEID,
        TypeCnColumn.TYPENAME,
        TypeCnColumn.KINDID,
        TypeCnColumn.PARENTTYPEID,
        TypeCnColumn.ATTR1,
        TypeCnColumn.ATTR2,
        TypeCnColumn.ATTR3,
        TypeCnColumn.DESCRIPTION
      };

}
}
