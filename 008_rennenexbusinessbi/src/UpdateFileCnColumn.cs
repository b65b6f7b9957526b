namespace rennenex.business.bi
{
    /// <summary>
    /// 对应UpdateFile各字段的对应中文信息
    /// </summary>
    public struct UpdateFileCnColumn
    {
      /// <summary>
      /// "updatefileid" : ("更新文件编号")
      /// </summary>
      public const string UPDATEFILEID = "更新文件编号";
      /// <summary>
      /// "versionnos" : ("版本号")
      /// </summary>
      public const string VERSIONNOS = "版本号";
      /// <summary>
      /// "filename" : ("文件名称")
      /// </summary>
      public const string FILENAME = "文件名称";
      /// <summary>
      /// "description" : ("备注")
      /// </summary>
      public const string DESCRIPTION = "备注";

      /// <summary>
      ///  定义UpdateFile各字段的对应中文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        UpdateFileCnColumn.UPDATEFILEID,
        UpdateFileCnColumn.VERSIONNOS,
        UpdateFileCnColumn.FILENAME,
        UpdateFileCnColumn.DESCRIPTION
      };

}
}
