namespace rennenex.business.bi
{
    /// <summary>
    /// 对应UpdateFile各字段的对应英文信息
    /// </summary>
    public struct UpdateFileEnColumn
    {
      /// <summary>
      /// "UPDATEFILEID" : ("updatefileid")
      /// </summary>
      public const string UPDATEFILEID = "updatefileid";
      /// <summary>
      /// "VERSIONNOS" : ("versionnos")
      /// </summary>
      public const string VERSIONNOS = "versionnos";
      /// <summary>
      /// "FILENAME" : ("filename")
      /// </summary>
      public const string FILENAME = "filename";
      /// <summary>
      /// "DESCRIPTION" : ("description")
      /// </summary>
      public const string DESCRIPTION = "description";

      /// <summary>
      ///  定义UpdateFile各字段的对应英文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        UpdateFileEnColumn.UPDATEFILEID,
        UpdateFileEnColumn.VERSIONNOS,
        UpdateFileEnColumn.FILENAME,
        UpdateFileEnColumn.DESCRIPTION
      };

}
}
