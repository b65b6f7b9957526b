/*
 * Gives the same eight constant names as SalaryItemEnColumn, but with Chinese text as their
 * values, plus a static Columns array of eight entries, one per constant.
 */
using System;

namespace salary.business.bi
{
	public struct SalaryItemCnColumn
	{
		public const string SALARYITEMID = "工资项目编号";
		public const string ACCOUNTID = "帐套编号";
		public const string ITEMNAME = "项目名称";
		public const string ITEMTYPE = "项目类型";
		public const string DISPLAYFORMULAR = "显示公式";
		public const string DBFORMULAR = "数据库公式";
		public const string DESCRIPTION = "描述";
		public const string OID = "序号";

		public static readonly String[] Columns = new String[]
		{
			"", "", "", "", "", "", "", ""
		};
	}
}
