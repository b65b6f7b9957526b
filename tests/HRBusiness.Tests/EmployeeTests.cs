/*
 * Takes an employee through leaving and returning, a running training service period, work-number
 * generation and birthday reminders, with all rows made fresh through the HR helper. Dismiss is
 * expected to set the status 离职, the leave date, type and cause, and to log a 离职 transfer. Recover
 * is expected to restore 正式, the new start date and an empty OUTDATE. A training whose service
 * date has not passed makes Dismiss refuse and report why. Reminders hang on unique user names, so
 * each check sees only its own rows.
 */
using System.Data;
using humanresource.business.bi;
using Xunit;

namespace HRBusiness.Tests
{
	/// <summary>
	/// The personnel file: dismiss and recover, work numbers, reminders.
	/// </summary>
	public class EmployeeTests
	{
		[Fact]
		public void DismissRecordsLeaveAndTransferThenRecoverRestores()
		{
			string dept = HR.Dept();
			EmployeeBI emp = HR.Employee(dept, "离职员工");
			string id = emp.EMPLOYEEID;
			// A namesake in the same department gets a birthday reminder first. This shows that
			// dismissing the other employee leaves that reminder in place.
			EmployeeBI namesake = HR.Employee(dept, "离职员工");
			string user = HR.Unique("u");
			Assert.True(namesake.SetBirthdayAlert(user, false), HR.Said());

			Assert.True(emp.Dismiss(false, "2024-05-01", "辞职", "个人原因"), HR.Said());
			Assert.True(namesake.IsBirthdayAlert(user));
			EmployeeBI read = HR.F.EmployeeBI;
			// The same reader object is reused, and IDValue is set again before each Retrieve.
			read.IDValue = id;
			Assert.True(read.Retrieve());
			Assert.Equal("离职", read.STATUS);
			Assert.Equal("2024-05-01", read.OUTDATE);
			Assert.Equal("辞职", read.LEAVETYPE);
			Assert.Equal("个人原因", read.LEAVECAUSE);
			DataView moves = HR.F.TransferBI.QueryByEmployeeID(id);
			Assert.Equal("离职", moves[0]["transfertype"].ToString());

			Assert.True(emp.Recover(dept, "2024-06-01", "返岗", false), HR.Said());
			read.IDValue = id;
			Assert.True(read.Retrieve());
			Assert.Equal("正式", read.STATUS);
			Assert.Equal("2024-06-01", read.STARTDATE);
			Assert.Equal("", read.OUTDATE);
		}

		[Fact]
		public void DismissIsRefusedWhileATrainingServicePeriodRuns()
		{
			EmployeeBI emp = HR.Employee(HR.Dept(), "受训员工");
			TrainingBI training = HR.F.TrainingBI;
			training.EMPLOYEEID = emp.EMPLOYEEID;
			training.COURSENAME = "安全培训";
			training.STARTDATE = "2024-01-01";
			training.ISSTAY = "是";
			training.STAYDATE = "2030-01-01";
			HR.Add(training);

			// The service date 2030-01-01 falls after the 2024-05-01 leave date, so the training
			// counts as unserved on that day. Dismiss must then return false and leave an error
			// mentioning 培训.
			Assert.Single(HR.F.TrainingBI.QueryUnserveredTraining("2024-05-01", emp.EMPLOYEEID).Table.Rows);
			Assert.False(emp.Dismiss(false, "2024-05-01", "辞职", ""));
			Assert.Contains("培训", HR.Said());
		}

		[Fact]
		public void WorkNumbersFollowTheDeptPrefix()
		{
			string dept = HR.Dept();
			string prefix = HR.Unique("W").ToUpper();
			DeptPrefixBI deptprefix = HR.F.CreateDeptPrefixBI();
			// The prefix row takes the department ID as its own ID.
			deptprefix.NewID = dept;
			deptprefix.PREFIX = prefix;
			deptprefix.DIGIT = "3";
			HR.Add(deptprefix);
			EmployeeBI first = HR.Employee(dept, "甲");
			HR.Employee(dept, "乙");

			// With DIGIT 3 and the start number 1, the two employees get the prefix plus 001 and
			// 002. So the next number is 3, and ChcekWorkNoOnly reports the taken 001 as not
			// unique.
			Assert.True(first.SetDeptWorkNo("deptid='" + dept + "'", prefix, 1, 3), HR.Said());
			Assert.Equal(2L, System.Convert.ToInt64(HR.Scalar("select count(*) from t_employee where employeeno in ('" + prefix + "001','" + prefix + "002')")));
			Assert.Equal(3, first.GetNewEmployeeNo(prefix));
			Assert.False(HR.F.EmployeeBI.ChcekWorkNoOnly(prefix + "001"));

			Assert.True(first.Dismiss(false, "2024-05-01", "辞退", ""), HR.Said());
			// Recovering with true gives a fresh number from the same sequence, 003, instead of
			// keeping 001.
			Assert.True(first.Recover(dept, "2024-06-01", "", true), HR.Said());
			first.Retrieve();
			Assert.Equal(prefix + "003", first.EMPLOYEENO);
		}

		[Fact]
		public void BirthdayReminderIsSetFoundAndCancelled()
		{
			EmployeeBI emp = HR.Employee(HR.Dept(), "寿星");
			string user = HR.Unique("u");
			// The reminder is expected to be named after the employee plus 阳历生日, under the type
			// 员工生日提醒. Cancelling it makes IsBirthdayAlert false again.
			Assert.True(emp.SetBirthdayAlert(user, false), HR.Said());
			Assert.True(emp.IsBirthdayAlert(user));
			DataView alerts = HR.F.ReminderBI.QueryByCondition("userid='" + user + "'");
			Assert.Equal("寿星阳历生日", alerts[0]["remindername"].ToString());
			Assert.Equal("员工生日提醒", alerts[0]["remindertype"].ToString());
			Assert.True(emp.CancelBirthdayAlert(user));
			Assert.False(emp.IsBirthdayAlert(user));
		}
	}
}
