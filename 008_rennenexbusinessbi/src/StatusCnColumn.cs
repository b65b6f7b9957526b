namespace rennenex.business.bi
{
    /// <summary>
    /// 对应Status各字段的对应中文信息
    /// </summary>
    public struct StatusCnColumn
    {
      /// <summary>
      /// "statusid" : ("状态编号")
      /// </summary>
      public const string STATUSID = "状态编号";
      /// <summary>
      /// "flowid" : ("流程编号")
      /// </summary>
      public const string FLOWID = "流程编号";
      /// <summary>
      /// "statusname" : ("状态名称")
      /// </summary>
      public const string STATUSNAME = "状态名称";
      /// <summary>
      /// "description" : ("备注")
      /// </summary>
      public const string DESCRIPTION = "备注";

      /// <summary>
      ///  定义Status各字段的对应中文信息数组
      /// </summary>
      public static readonly string[] Columns = 
      {
        StatusCnColumn.STATUSID,
        StatusCnColumn.FLOWID,
        StatusCnColumn.STATUSNAME,
        StatusCnColumn.DESCRIPTION
      };

}
}
