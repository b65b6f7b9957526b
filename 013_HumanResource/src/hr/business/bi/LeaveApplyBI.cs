/*
 * Column-name constants for a leave-application table with twelve columns. LeaveApplyEnColumn
 * holds the database names and LeaveApplyCnColumn holds the Chinese captions. Each Columns array
 * lists its names in the same order, so the same index pairs a column with its caption. The
 * interface extends DefaultLeaveApplyBI with a single Accept method.
 */
using rennenex.db;
using rennenex.util;
using rennenex.business.common;

namespace hr.business.bi
{
	public struct LeaveApplyEnColumn
	{
		public const string LEAVEAPPLYID = "leaveapplyid";
		public const string EMPLOYEEID = "employeeid";
		public const string STARTDATE = "startdate";
		public const string ENDDATE = "enddate";
		public const string LEAVETYPE = "leavetype";
		public const string LEAVEDATE = "leavedate";
		public const string LEAVECAUSE = "leavecause";
		public const string LEAVEDESC = "leavedesc";
		public const string EMPLOYEESAY = "employeesay";
		public const string COMPANYSAY = "companysay";
		public const string STATUS = "status";
		public const string DESCRIPTION = "description";
		/// <summary>
		/// Index i here matches index i of LeaveApplyCnColumn.Columns, so both arrays must change
		/// together.
		/// </summary>
		public static readonly string[] Columns = {LEAVEAPPLYID, EMPLOYEEID, STARTDATE, ENDDATE, LEAVETYPE, LEAVEDATE, LEAVECAUSE, LEAVEDESC, EMPLOYEESAY, COMPANYSAY, STATUS, DESCRIPTION};
	}
		
	public struct LeaveApplyCnColumn
	{
		public const string LEAVEAPPLYID = "离职申请编号";
		public const string EMPLOYEEID = "员工编号";
		public const string STARTDATE = "入司日期";
		public const string ENDDATE = "合同到期日";
		public const string LEAVETYPE = "离职种类";
		public const string LEAVEDATE = "离职日期";
		public const string LEAVECAUSE = "离职原因";
		public const string LEAVEDESC = "离职说明";
		public const string EMPLOYEESAY = "离职人员建议";
		public const string COMPANYSAY = "公司建议";
		public const string STATUS = "当前状态";
		public const string DESCRIPTION = "备注";
		public static readonly string[] Columns = {LEAVEAPPLYID, EMPLOYEEID, STARTDATE, ENDDATE, LEAVETYPE, LEAVEDATE, LEAVECAUSE, LEAVEDESC, EMPLOYEESAY, COMPANYSAY, STATUS, DESCRIPTION};
	}

	/// <summary>
	/// LeaveApply 业务处理逻辑接口
	/// </summary>
	public interface LeaveApplyBI : DefaultLeaveApplyBI
	{
		/// <summary>
		/// The only member this interface adds beyond DefaultLeaveApplyBI; implementers report its
		/// outcome as a bool.
		/// </summary>
		bool Accept();
	}
}
