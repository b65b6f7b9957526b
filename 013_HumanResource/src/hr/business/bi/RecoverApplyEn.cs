/*
 * Maps the twelve columns of a reinstatement application to Chinese captions. RecoverApplyEnColumn
 * holds the field names and RecoverApplyCnColumn the captions under the same member names, so
 * that, for example, both DEPTNAME entries describe one field.
 */
namespace hr.business.bi
{
	#region  字段常量定义

	public struct RecoverApplyEnColumn
	{
		// 复职申请编号
		public const string RECOVERAPPLYID="recoverapplyid";
		// 员工编号
		public const string EMPLOYEEID="employeeid";
		// 复职日期
		public const string RECOVERDATE="recoverdate";
		// 复职部门编号
		public const string DEPTID="deptid";
		// 复职部门名称
		public const string DEPTNAME="deptname";
		// 复职职务名称
		public const string POSITIONNAME="positionname";
		// 员工类型
		public const string EMPLOYEETYPE="employeetype";
		// 工种
		public const string POSITIONTYPE="positiontype";
		// 员工状态
		public const string EMPLOYEESTATUS="employeestatus";
		// 复职原因
		public const string RECOVERCAUSE="recovercause";
		// 状态
		public const string STATUS="status";
		// 备注
		public const string DESCRIPTION="description";
		
		/// <summary>
		/// Keeps the twelve names in the same order as the caption array; index 9 is recovercause
		/// here and 复职原因 there, so both arrays must change together.
		/// </summary>
		public static readonly string[] Columns={RECOVERAPPLYID,EMPLOYEEID,RECOVERDATE,DEPTID,DEPTNAME,POSITIONNAME,EMPLOYEETYPE,POSITIONTYPE,EMPLOYEESTATUS,RECOVERCAUSE,STATUS,DESCRIPTION};
	}

	public struct RecoverApplyCnColumn
	{
		// 复职申请编号
		public const string RECOVERAPPLYID="复职申请编号";
		// 员工编号
		public const string EMPLOYEEID="员工编号";
		// 复职日期
		public const string RECOVERDATE="复职日期";
		// 复职部门编号
		public const string DEPTID="复职部门编号";
		// 复职部门名称
		public const string DEPTNAME="复职部门名称";
		// 复职职务名称
		public const string POSITIONNAME="复职职务名称";
		// 员工类型
		public const string EMPLOYEETYPE="员工类型";
		// 工种
		public const string POSITIONTYPE="工种";
		// 员工状态
		public const string EMPLOYEESTATUS="员工状态";
		// 复职原因
		public const string RECOVERCAUSE="复职原因";
		// 状态
		public const string STATUS="状态";
		// 备注
		public const string DESCRIPTION="备注";

		/// <summary>
		/// Readonly fixes only the array reference, so its elements can still be overwritten at run
		/// time, and every caller would see such a change.
		/// </summary>
		public static readonly string[] Columns={RECOVERAPPLYID,EMPLOYEEID,RECOVERDATE,DEPTID,DEPTNAME,POSITIONNAME,EMPLOYEETYPE,POSITIONTYPE,EMPLOYEESTATUS,RECOVERCAUSE,STATUS,DESCRIPTION};
	}
	#endregion
}
