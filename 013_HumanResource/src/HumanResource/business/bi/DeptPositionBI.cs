/*
 * Names the six columns of the department-position data in English and Chinese, and declares the
 * business interface for it. On top of DefaultDeptPositionBI, the interface adds lookups by
 * department, a head-count query, a starting position pay lookup and conversions between ids and
 * names.
 */
using System.Data;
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
		/// <summary>
		/// Columns lists the six English names in the same order as DeptPositionCnColumn.Columns,
		/// so one index gives a database column and its Chinese caption together, e.g. index 5
		/// pairs establishment with 编制人数.
		/// </summary>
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
		/// <summary>
		/// Each constant holds the Chinese caption for the English constant of the same name in
		/// DeptPositionEnColumn.
		/// </summary>
		public const string DEPTPOSITIONID  = "部门职务编号";
		public const string DEPTID  = "部门编号";
		public const string POSITIONNAME  = "职务名称";
		public const string DESCRIPTION = "岗级";
		public const string DOCUMENTID = "文档编号";
		public const string ESTABLISHMENT  = "编制人数";
	}

	/// <summary>
	/// DeptPosition 业务处理逻辑接口
	/// </summary>
	public interface DeptPositionBI : DefaultDeptPositionBI
	{
		/// <summary>
		/// 根据部门编号检索部门职务信息
		/// </summary>
		/// <param name="deptid">部门编号</param>
		/// <returns>部门职务信息表</returns>
		DataView QueryByDeptID(string deptid);

		/// <summary>
		/// 根据部门编号检索部门职务信息
		/// </summary>
		/// <param name="DeptId">部门编号</param>
		/// <returns>包括部门编号，职务编号，实有人数及编制人数</returns>
		DataView QueryWithCountByDeptID(string DeptId);

		/// <summary>
		/// 多部门检索部门职务信息，注意使用了替换符号，不能直接使用
		/// where语句，实际编程时要注意
		/// </summary>
		/// <param name="strWhere"></param>
		/// <returns></returns>
		DataView QueryWithMultiDeptByCondition(string strWhere);
		decimal GetInitialPositionPay(string deptpositionid);

		/// <summary>
		/// 更新关联文件
		/// </summary>
		/// <param name="strFile">关联文件</param>
		/// <returns>成功返回true，失败返回false</returns>
		bool UpdateAssociatedFile(string strFile);
		/// <summary>
		/// These three take a deptpositionid and give back its department name, its department id
		/// and its position name; GetIDBy goes the other way, from a department id and a position
		/// name back to the deptpositionid.
		/// </summary>
		string GetDeptNameByID(string deptpositionid);
		string GetDeptIDByID(string deptpositionid);
		string GetPositionNameByID(string deptpositionid);
		string GetIDBy(string deptid,string positionname);
	}
}
