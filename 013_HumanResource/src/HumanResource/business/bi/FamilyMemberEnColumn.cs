/*
 * Maps each family-member field constant to its lowercase column name. Columns repeats the same
 * twelve names in declaration order, so each index lines up with the Chinese caption at the same
 * index in FamilyMemberCnColumn.Columns.
 */
namespace humanresource.business.bi
{
	///<summary>
	/// 数据表Familymember的枚举定义，包括字段作为的英文对照
	///</summary>
	public struct FamilyMemberEnColumn
	{
		/// <summary>
		/// Each constant and its Columns entry are separate literals with nothing linking them at
		/// compile time, so a rename has to be made in both places.
		/// </summary>
		public const string FAMILYMEMBERID = "familymemberid";// 主键
		public const string EMPLOYEEID = "employeeid";// 员工编号
		public const string MEMBERNAME = "membername";// 姓名
		public const string RELATIONSHIP = "relationship";// 关系
		public const string WORKPLACE = "workplace";// 工作单位
		public const string POSTION = "postion";// 职务
		public const string TELEPHONE = "telephone";// 电话
		public const string DESCRIPTION = "description";// 备注
		public const string MEMBERTYPE = "membertype";// 关系类型
		public const string SEX = "sex";// 性别
		public const string BIRTHDAY = "birthday";// 出生日期
		public const string ADDRESS = "address";// 地址
	
		/// <summary>
		/// 返回数据表的所有字段英文名
		/// </summary>
		public static readonly string[] Columns = 
		{
			"familymemberid",
			"employeeid",
			"membername",
			"relationship",
			"workplace",
			"postion",
			"telephone",
			"description",
			"membertype",
			"sex",
			"birthday",
			"address"
		};
	}

}
