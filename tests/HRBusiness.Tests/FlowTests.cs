/*
 * Builds a small approval inside the system flow named 离职申请流程: two statuses, one activity leading
 * from the first to the second, and a department position granted that activity. A manager holding
 * that position gets a user account. FlowHelper.DoActivity then moves a leave application created
 * in the first status to the second, and one flow-log row is expected for the move. Accept on the
 * approved application must then dismiss the applicant with the application's leave type and
 * cause.
 */
using rennenex.business;
using rennenex.business.bi;
using rennenex.business.bo;
using hr;
using hr.business.bi;
using hr.business.bo;
using humanresource.business.bi;
using Xunit;

namespace HRBusiness.Tests
{
	/// <summary>
	/// An approval step on a leave application through FlowHelper, then its acceptance.
	/// </summary>
	public class FlowTests
	{
		[Fact]
		public void ApprovedLeaveApplicationDismissesTheEmployee()
		{
			// Statuses and activities come from the rennenex framework factory, not from the HR
			// factory behind HR.F.
			rennenex.business.ABusinessFactory rf = rennenex.business.ABusinessFactory.BusinessFactory;
			string dept = HR.Dept();
			DeptPositionBI position = HR.F.DeptPositionBI;
			position.DEPTID = dept;
			position.POSITIONNAME = "人事经理";
			HR.Add(position);
			EmployeeBI manager = HR.Employee(dept, "审批人");
			manager.POSITIONNAME = "人事经理";
			// The manager takes the new position's name and is saved, so the acting user holds the
			// position the activity is granted to below.
			Assert.True(manager.Update(), HR.Said());
			UserInfoBI user = HR.F.CreateUserInfoBI();
			user.USERID = HR.Unique("u");
			user.EMPLOYEEID = manager.EMPLOYEEID;
			HR.Add(user);

			FlowHelper helper = new FlowHelper();
			string flow = helper.GetSystemFlowIDByName("离职申请流程");
			StatusBI applied = rf.CreateStatusBI(); applied.FLOWID = flow; applied.STATUSNAME = HR.Unique("待审批");
			HR.Add(applied);
			StatusBI approved = rf.CreateStatusBI(); approved.FLOWID = flow; approved.STATUSNAME = HR.Unique("已批准");
			HR.Add(approved);
			ActivityBI approve = rf.CreateActivityBI(); approve.FLOWID = flow; approve.ACTIVITYNAME = HR.Unique("审批"); approve.ISACTION = "否";
			HR.Add(approve);
			// The first link leads from the starting status to the activity, and the second from
			// the activity to its result status.
			Status_activityBO from = new Status_activityBO(); from.STATUSID = applied.STATUSID; from.ACTIVITYID = approve.ACTIVITYID;
			HR.Add(from);
			Activity_statusBO to = new Activity_statusBO(); to.ACTIVITYID = approve.ACTIVITYID; to.STATUSID = approved.STATUSID;
			HR.Add(to);
			Deptposition_ActivityBI right = new Deptposition_ActivityBO(); right.DEPTPOSITIONID = position.DEPTPOSITIONID; right.ACTIVITYID = approve.ACTIVITYID;
			HR.Add(right);

			EmployeeBI leaver = HR.Employee(dept, "申请离职员工");
			LeaveApplyBI apply = HR.F.CreateLeaveApplyBI();
			apply.EMPLOYEEID = leaver.EMPLOYEEID;
			apply.LEAVEDATE = "2024-08-31";
			apply.LEAVETYPE = "辞职";
			apply.LEAVECAUSE = "回乡发展";
			// The application records its status by name, which is also what the check after the
			// approval compares.
			apply.STATUS = applied.STATUSNAME;
			HR.Add(apply);

			// FlowHelper's errors go into the same HR.Errors buffer, so Said reports them too.
			helper.FireBusinessError += (s, e) => HR.Errors.AppendLine(e.OperateInfo + ": " + e.ErrMsg);
			// DoActivity gets the application as an IFlow, null, the acting user, the activity,
			// the target status and an opinion text.
			Assert.True(helper.DoActivity((rennenex.flow.IFlow)apply, null, user.USERID, approve.ACTIVITYID, approved.STATUSID, "同意"), HR.Said());
			apply.Retrieve();
			Assert.Equal(approved.STATUSNAME, apply.STATUS);
			Assert.Equal(1L, System.Convert.ToInt64(HR.Scalar("select count(*) from u_flowlog where flowobjectid='" + apply.LEAVEAPPLYID + "' and statusid='" + approved.STATUSID + "'")));

			Assert.True(apply.Accept(), HR.Said());
			leaver.Retrieve();
			Assert.Equal("离职", leaver.STATUS);
			Assert.Equal("辞职", leaver.LEAVETYPE);
			Assert.Equal("回乡发展", leaver.LEAVECAUSE);
		}
	}
}
