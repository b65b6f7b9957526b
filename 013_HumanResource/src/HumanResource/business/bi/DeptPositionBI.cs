using rennenex.business;
using rennenex.business.common;

namespace humanresource.business.bi
{
	/// <summary>
	/// DeptPositionEnColumn 的摘要说明。
	/// 通过此类可以得到表中的每个栏位，英文名称
	/// 此类由IFramework产生
	/// </summary>
	public struct DeptPositionEnColumn
	{
		public static readonly string[] Columns    =	new string[] {"deptpositionid",
"deptid",
"positionname",
"description",
"documentid",
"establishment"};
		public const string DEPTPOSITIONID  = "deptpositionid";
		public const string DEPTID  = "deptid";
		public const string POSITIONNAME  = "positionname";
		public const string DESCRIPTION = "description";
		public const string DOCUMENTID = "documentid";
		public const string ESTABLISHMENT  = "establishment";
	}

	/// <summary>
	/// DeptPositionCnColumn 的摘要说明。
	/// 通过此类可以得到表中的每个栏位，中文名称
	/// 此类由IFramework产生
	/// </summary>
	public struct DeptPositionCnColumn
	{
		public static readonly string[] Columns    =	new string[] {"部门职务编号",
"部门编号",
"职务名称",
"岗级",
"文档编号",
"编制人数"};
		public const string DEPTPOSITIONID  = "部门职务编号";
		public const string DEPTID  = "部门编号";
		public const string POSITIONNAME  = "职务名称";
		public const string DESCRIPTION = "岗级";
		public const string DOCUMENTID = "文档编号";
		public const string ESTABLISHMENT  = "编制人数";
	}
}
