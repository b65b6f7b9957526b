namespace humanresource.business.bi
{
	///<summary>
	/// 数据表FamilymemberCn的Cn定义，包括字段作为的Cn对照
	///</summary>
	public struct FamilyMemberCnColumn
	{
		/// <summary>
		/// The key caption is a bare number label rather than a family-member-specific one. Order
		/// must match FamilyMemberEnColumn.Columns.
		/// </summary>
		public const string FAMILYMEMBERID = "编号";// 主键
		public const string EMPLOYEEID = "员工编号";// 员工编号
		public const string MEMBERNAME = "姓名";// 姓名
		public const string RELATIONSHIP = "关系";// 关系
		public const string WORKPLACE = "工作单位";// 工作单位
		public const string POSTION = "职务";// 职务
		public const string TELEPHONE = "电话";// 电话
		public const string DESCRIPTION = "备注";// 备注
		public const string MEMBERTYPE = "关系类型";// 关系类型
		public const string SEX = "性别";// 性别
		public const string BIRTHDAY = "出生日期";// 出生日期
		public const string ADDRESS = "地址";// 地址
	
		/// <summary>
		/// 返回数据表的所有字段中文名
		/// </summary>
		public static readonly string[] Columns = 
		{
			"编号",
			"员工编号",
			"姓名",
			"关系",
			"工作单位",
			"职务",
			"电话",
			"备注",
			"关系类型",
			"性别",
			"出生日期",
			"地址"
		};
	}

}
