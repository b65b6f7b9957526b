/*
 * Names the monthly attendance item table's four columns as Chinese headers and lower-case
 * identifiers. Each set is also collected in a Columns array, and the two arrays use the same
 * order.
 */
namespace salary.business.bi
{
	/// <summary>
	/// 月考勤项目表 - 中文列名
	/// </summary>
	public struct AttendanceItemCnColumn
	{
		/// <summary>
		/// 考勤项目编号
		/// </summary>
		public const string ATTENDANCEITEMID = "考勤项目编号";
		/// <summary>
		/// 考勤项目名称
		/// </summary>
		public const string ITEMNAME = "考勤项目名称";
		/// <summary>
		/// 对应的数据列
		/// </summary>
		public const string COLUMNNAME = "对应的数据列";
		/// <summary>
		/// 公式
		/// </summary>
		public const string DESCRIPTION = "公式";
		public static readonly string[] Columns = new string[]
		{
			AttendanceItemCnColumn.ATTENDANCEITEMID,
			AttendanceItemCnColumn.ITEMNAME,
			AttendanceItemCnColumn.COLUMNNAME,
			AttendanceItemCnColumn.DESCRIPTION
		};
	}
	/// <summary>
	/// 月考勤项目表 - 英文列名
	/// </summary>
	public struct AttendanceItemEnColumn
	{
		public const string ATTENDANCEITEMID = "attendanceitemid";
		public const string ITEMNAME = "itemname";
		public const string COLUMNNAME = "columnname";
		/// <summary>
		/// Here the identifier description is headed 公式 (formula), unlike the account table's 描述 or
		/// the monthly attendance table's 备注, so turning it into a header depends on the table. The
		/// column beside it, columnname, is headed 对应的数据列 (corresponding data column).
		/// </summary>
		public const string DESCRIPTION = "description";
		public static readonly string[] Columns = new string[]
		{
			AttendanceItemEnColumn.ATTENDANCEITEMID,
			AttendanceItemEnColumn.ITEMNAME,
			AttendanceItemEnColumn.COLUMNNAME,
			AttendanceItemEnColumn.DESCRIPTION
		};
	}
}
