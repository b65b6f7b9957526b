namespace rennenex.business.bi
{
    /// <summary>
    /// 对应Version各字段的对应中文信息
    /// </summary>
    public struct VersionCnColumn
    {
      /// <summary>
      /// "versionid" : ("版本编号")
      /// </summary>
      public const string VERSIONID = "版本编号";
      /// <summary>
      /// "softid" : ("软件编号")
      /// </summary>
      public const string SOFTID = "软件编号";
      /// <summary>
      /// "versionno" : ("版本号")
      /// </summary>
      public const string VERSIONNO = "版本号";
      /// <summary>
      /// "description" : ("备注")
      /// </summary>
      public const string DESCRIPTION = "备注";

      /// <summary>
      ///  定义Version各字段的对应中文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        VersionCnColumn.VERSIONID,
        VersionCnColumn.SOFTID,
        VersionCnColumn.VERSIONNO,
        VersionCnColumn.DESCRIPTION
      };

}
}
