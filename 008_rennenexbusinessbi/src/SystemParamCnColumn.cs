namespace rennenex.business.bi
{
    /// <summary>
    /// 对应SystemParam各字段的对应中文信息
    /// </summary>
    public struct SystemParamCnColumn
    {
      /// <summary>
      /// "paramid" : ("参数编号")
      /// </summary>
      public const string PARAMID = "参数编号";
      /// <summary>
      /// "paramname" : ("参数名称")
      /// </summary>
      public const string PARAMNAME = "参数名称";
      /// <summary>
      /// "paramvalue" : ("参数值")
      /// </summary>
      public const string PARAMVALUE = "参数值";
      /// <summary>
      /// "description" : ("描述")
      /// </summary>
      public const string DESCRIPTION = "描述";

      /// <summary>
      ///  定义SystemParam各字段的对应中文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        SystemParamCnColumn.PARAMID,
        SystemParamCnColumn.PARAMNAME,
        SystemParamCnColumn.PARAMVALUE,
        SystemParamCnColumn.DESCRIPTION
      };

}
}
