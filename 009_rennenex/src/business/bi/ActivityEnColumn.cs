namespace rennenex.business.bi
{
	/// <summary>
	/// Activity 表的英文字段名
	/// </summary>
	public struct ActivityEnColumn
	{
		/// <summary>流程动作表			
		///activityid		</summary>
		public const string ACTIVITYID = "activityid"; 

		/// <summary>流程动作表			
		///flowid		</summary>
		public const string FLOWID = "flowid"; 

		/// <summary>流程动作表			
		///activityname		</summary>
		public const string ACTIVITYNAME = "activityname"; 

		/// <summary>流程动作表			
		///description		</summary>
		public const string DESCRIPTION = "description"; 

		/// <summary>流程动作表			
		///isaction		</summary>
		public const string ISACTION = "isaction"; 

		public static readonly string[] Columns = {ACTIVITYID,FLOWID,ACTIVITYNAME,DESCRIPTION,ISACTION};
	}
}
