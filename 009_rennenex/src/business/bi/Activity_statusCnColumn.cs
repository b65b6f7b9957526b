namespace rennenex.business.bi
{
	/// <summary>
	/// Activity_status 表的中文字段 
	/// </summary>
	public struct Activity_statusCnColumn
	{
		/// <summary>状态			
		///动作状态编号		</summary>
		public const string ACTIVITY_STATUSID = "动作状态编号"; 

		/// <summary>状态			
		///动作编号		</summary>
		public const string ACTIVITYID = "动作编号"; 

		/// <summary>状态			
		///状态编号		</summary>
		public const string STATUSID = "状态编号"; 

		public static readonly string[] Columns = {ACTIVITY_STATUSID,ACTIVITYID,STATUSID};
	}
}
