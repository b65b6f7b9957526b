namespace rennenex.business.bi
{
    /// <summary>
    /// 对应Soft各字段的对应中文信息
    /// </summary>
    public struct SoftCnColumn
    {
      /// <summary>
      /// "softid" : ("软件编号")
      /// </summary>
      public const string SOFTID = "软件编号";
      /// <summary>
      /// "softname" : ("软件名称")
      /// </summary>
      public const string SOFTNAME = "软件名称";
      /// <summary>
      /// "description" : ("备注")
      /// </summary>
      public const string DESCRIPTION = "备注";

      /// <summary>
      ///  定义Soft各字段的对应中文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        SoftCnColumn.SOFTID,
        SoftCnColumn.SOFTNAME,
        SoftCnColumn.DESCRIPTION
      };

}
}
