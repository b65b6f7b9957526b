namespace HumanResource.Util
{
	///<summary >
	///定义了所有常量
	///</summary>
	public struct WageItemName
	{
		/// "基本工资"
		public const string BASEWAGE="基本工资";
		/// "职务工资"
		public const string JOBWAGE="职务工资";
		/// "计件工资"
		public const string PIECEWAGE="计件工资";
		/// "奖罚"
		public const string REMINDER="奖罚";
        /// "项目数量"
        public const int WageItemCount = 60;
		///<summary >
		///工资项目类别，根据工资设置阶段来
		///</summary>
		public static readonly string[] WageItems= new string[]{BASEWAGE,JOBWAGE,PIECEWAGE,REMINDER};
   
	}
}
