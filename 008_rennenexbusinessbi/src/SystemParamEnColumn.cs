namespace rennenex.business.bi
{
    /// <summary>
    /// 对应SystemParam各字段的对应英文信息
    /// </summary>
    public struct SystemParamEnColumn
    {
      /// <summary>
      /// "PARAMID" : ("paramid")
      /// </summary>
      public const string PARAMID = "paramid";
      /// <summary>
      /// "PARAMNAME" : ("paramname")
      /// </summary>
      public const string PARAMNAME = "paramname";
      /// <summary>
      /// "PARAMVALUE" : ("paramvalue")
      /// </summary>
      public const string PARAMVALUE = "paramvalue";
      /// <summary>
      /// "DESCRIPTION" : ("description")
      /// </summary>
      public const string DESCRIPTION = "description";

      /// <summary>
      ///  定义SystemParam各字段的对应英文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        SystemParamEnColumn.PARAMID,
        SystemParamEnColumn.PARAMNAME,
        SystemParamEnColumn.PARAMVALUE,
        SystemParamEnColumn.DESCRIPTION
      };

}
}
