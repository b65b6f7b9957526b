namespace rennenex.business.bi
{
	/// <summary>
	/// Activity 表的中文字段 
	/// </summary>
	public struct ActivityCnColumn
	{
		/// <summary>流程动作表			
		///动作编号		</summary>
		public const string ACTIVITYID = "动作编号"; 

		/// <summary>流程动作表			
		///流程编号		</summary>
		public const string FLOWID = "流程编号"; 

		/// <summary>流程动作表			
		///动作名称		</summary>
		public const string ACTIVITYNAME = "动作名称"; 

		/// <summary>流程动作表			
		///备注		</summary>
		public const string DESCRIPTION = "备注"; 

		/// <summary>流程动作表			
		///是否执行		</summary>
		public const string ISACTION = "是否执行"; 

		public static readonly string[] Columns = {ACTIVITYID,FLOWID,ACTIVITYNAME,DESCRIPTION,ISACTION};
	}
}
