namespace rennenex.business.bi
{
    /// <summary>
    /// 对应Version各字段的对应英文信息
    /// </summary>
    public struct VersionEnColumn
    {
      /// <summary>
      /// "VERSIONID" : ("versionid")
      /// </summary>
      public const string VERSIONID = "versionid";
      /// <summary>
      /// "SOFTID" : ("softid")
      /// </summary>
      public const string SOFTID = "softid";
      /// <summary>
      /// "VERSIONNO" : ("versionno")
      /// </summary>
      public const string VERSIONNO = "versionno";
      /// <summary>
      /// "DESCRIPTION" : ("description")
      /// </summary>
      public const string DESCRIPTION = "description";

      /// <summary>
      ///  定义Version各字段的对应英文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        VersionEnColumn.VERSIONID,
        VersionEnColumn.SOFTID,
        VersionEnColumn.VERSIONNO,
        VersionEnColumn.DESCRIPTION
      };

}
}
