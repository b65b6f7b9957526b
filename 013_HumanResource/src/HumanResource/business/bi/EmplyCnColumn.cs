/*
 * Holds twenty string constants, each set to its own identifier as a Chinese column name for
 * employee data, so callers can refer to those column names without typing the literals.
 */
namespace humanresource.business.bi
{
	public struct EmplyCnColumn
	{
		public const string 人员ID = "人员ID";
		public const string 员工号 = "员工号";
		public const string 姓名 = "姓名";
		public const string 性别 = "性别";
		public const string 工号牌 = "工号牌";
		public const string 部门 = "部门";
		public const string 职务 = "职务";
		public const string 岗位 = "岗位";
		public const string 人员状态 = "人员状态";
		public const string 卡ID = "卡ID";
		public const string 卡印刷号 = "卡印刷号";
		public const string 卡序列号 = "卡序列号";
		public const string 卡状态 = "卡状态";
		public const string 刷卡区域 = "刷卡区域";
		public const string 组编号 = "组编号";
		public const string 出生日期 = "出生日期";
		public const string 身份证 = "身份证";
		public const string 电话 = "电话";
		public const string 入职日期 = "入职日期";
		public const string 离职日期 = "离职日期";

		/// <summary>
		/// Lists all twenty constants in declaration order, so a caller can loop over every
		/// employee column name, for example to test which of them a table actually has.
		/// </summary>
		public static readonly string[] Columns = new string[] {人员ID,员工号,姓名,性别,工号牌,部门,职务,岗位,人员状态,卡ID,卡印刷号,卡序列号,卡状态,刷卡区域,组编号,出生日期,身份证,电话,入职日期,离职日期};

	}

}
