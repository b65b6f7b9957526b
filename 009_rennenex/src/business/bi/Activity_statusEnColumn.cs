namespace rennenex.business.bi
{
	/// <summary>
	/// Activity_status 表的英文字段名
	/// </summary>
	public struct Activity_statusEnColumn
	{
		/// <summary>状态			
		///activity_statusid		</summary>
		public const string ACTIVITY_STATUSID = "activity_statusid"; 

		/// <summary>状态			
		///activityid		</summary>
		public const string ACTIVITYID = "activityid"; 

		/// <summary>状态			
		///statusid		</summary>
		public const string STATUSID = "statusid"; 

		public static readonly string[] Columns = {ACTIVITY_STATUSID,ACTIVITYID,STATUSID};
	}
}
