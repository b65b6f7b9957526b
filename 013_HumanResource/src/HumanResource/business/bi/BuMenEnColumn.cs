namespace humanresource.business.bi
{
	///<summary>
	/// 数据表T_BuMen的枚举定义，包括字段作为的英文对照
	///</summary>
	public struct BuMenEnColumn
	{
		/// <summary>
		/// The table's column names are themselves Chinese, so the constant identifiers and the
		/// values are the same text.
		/// </summary>
		public const string ID = "ID";// ID
		public const string 上级 = "上级";// 上级
		public const string 部门编号 = "部门编号";// 部门编号
		public const string 部门名称 = "部门名称";// 部门名称
		public const string 部门级别 = "部门级别";// 部门级别
		public const string 序号 = "序号";// 序号
	
		/// <summary>
		/// 返回数据表的所有字段英文名
		/// </summary>
		public static readonly string[] Columns = 
		{
			"ID",
			"上级",
			"部门编号",
			"部门名称",
			"部门级别",
			"序号"
		};
	}


}
