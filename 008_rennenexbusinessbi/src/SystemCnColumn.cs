namespace rennenex.business.bi
{
    /// <summary>
    /// 对应System各字段的对应中文信息
    /// </summary>
    public struct SystemCnColumn
    {
      /// <summary>
      /// "systemid" : ("系统编号")
      /// </summary>
      public const string SYSTEMID = "系统编号";
      /// <summary>
      /// "systemname" : ("系统名称")
      /// </summary>
      public const string SYSTEMNAME = "系统名称";
      /// <summary>
      /// "chinesename" : ("中文名称")
      /// </summary>
      public const string CHINESENAME = "中文名称";
      /// <summary>
      /// "description" : ("备注")
      /// </summary>
      public const string DESCRIPTION = "备注";
      /// <summary>
      /// "startdate" : ("开始日期")
      /// </summary>
      public const string STARTDATE = "开始日期";
      /// <summary>
      /// "enddate" : ("结束日期")
      /// </summary>
      public const string ENDDATE = "结束日期";
      /// <summary>
      /// "manager" : ("管理员")
      /// </summary>
      public const string MANAGER = "管理员";

      /// <summary>
      ///  定义System各字段的对应中文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        SystemCnColumn.SYSTEMID,
        SystemCnColumn.SYSTEMNAME,
        SystemCnColumn.CHINESENAME,
        SystemCnColumn.DESCRIPTION,
        SystemCnColumn.STARTDATE,
        SystemCnColumn.ENDDATE,
        SystemCnColumn.MANAGER
      };

}
}
