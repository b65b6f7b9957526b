namespace rennenex.business.bi
{
    /// <summary>
    /// 对应Soft各字段的对应英文信息
    /// </summary>
    public struct SoftEnColumn
    {
      /// <summary>
      /// "SOFTID" : ("softid")
      /// </summary>
      public const string SOFTID = "softid";
      /// <summary>
      /// "SOFTNAME" : ("softname")
      /// </summary>
      public const string SOFTNAME = "softname";
      /// <summary>
      /// "DESCRIPTION" : ("description")
      /// </summary>
      public const string DESCRIPTION = "description";

      /// <summary>
      ///  定义Soft各字段的对应英文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        SoftEnColumn.SOFTID,
        SoftEnColumn.SOFTNAME,
        SoftEnColumn.DESCRIPTION
      };

}
}
