/*
 * Tests training-plan execution, the employee picker control and department privileges. The first
 * test inserts a plan and one enrolment through BI objects, then adds a second employee in the
 * execution form and saves fees. The second hosts SelectEmployeeUC in a bare Form and looks
 * employees up by number and by a shared name. The third inserts a user, position and privilege
 * rows with SQL, then logs in as that user by swapping AppGlobalParams.loginBI. The admin login
 * and the inserted rows are restored in finally. Find walks department trees to reach nodes by id.
 */
using System;
using System.Data;
using System.Windows.Forms;
using HumanResource.common;
using humanresource.business.bi;
using rennenex.db;
using rennenex.util.system;
using Xunit;

namespace HumanResource.Tests
{
	/// <summary>Training-plan execution, the employee picker control, and the dialogs and department
	/// trees limited to the departments a user's position may browse.</summary>
	public class PickerTests
	{
		/// <summary>Enrolled staff fill the execution records; one more is picked; 确定 saves them and the plan's total fee.</summary>
		[Fact]
		public void TrainingPlanIsExecuted()
		{
			Screens.Reset();
			string dept = Screens.Dept();
			EmployeeBI first = Screens.Employee(dept, Screens.Unique("培训"));
			string firstid = first.EMPLOYEEID;
			string secondid = Screens.Employee(dept, Screens.Unique("培训")).EMPLOYEEID;
			TrainingPlanBI plan = Screens.F.CreateTrainingPlanBI();
			// The id is cleared before Insert, and plan.IDValue is read back afterwards as the new
			// plan's id.
			plan.TRAININGPLANID = null;
			plan.COURSENAME = Screens.Unique("课程");
			plan.STARTDATE = "2030-03-01";
			Assert.True(plan.Insert());
			string planid = plan.IDValue;
			Trainingplan_employeeBI enrol = Screens.F.CreateTrainingplan_employeeBI();
			enrol.TRAININGPLAN_EMPLOYEEID = null;
			enrol.TRAININGPLANID = planid;
			enrol.EMPLOYEEID = firstid;
			Assert.True(enrol.Insert());

			TrainingPlanExecuteDetailForm form = new TrainingPlanExecuteDetailForm();
			form.TrainingplanID = planid;
			form.Show();
			DataView dv = (DataView)Screens.Field<rennenex.windows.ui.janus.JanusDataGrid>(form, "dgMain").DataSource;
			// One enrolled employee gives one execution row, showing the plan's course name.
			Assert.Equal(1, dv.Count);
			Assert.Equal(plan.COURSENAME, dv[0]["coursename"]);
			Screens.OnDialog = f =>
			{
				// Mono's DataGrid keeps the first row (selected on load) selected when another row is
				// clicked: deselect it, as a ctrl-click would.
				DataGrid grid = Screens.Field<DataGrid>(f, "dataGrid");
				Screens.PickRow(grid, 0, secondid);
				if (grid.CurrentCell.RowNumber != 0) grid.UnSelect(0);
				Screens.Field<Button>(f, "btnSelect").PerformClick();
			};
			Screens.Handler(form, "btnSelectEmp_Click");
			// Picking the second employee adds a second row to the same view.
			Assert.Equal(2, dv.Count);
			// First row: fees 800, company 500, so selfpaid is 800 − 500 = 300. Second row: fees
			// 100. The plan's total traningfees is 800 + 100 = 900.
			dv[0]["trainingfees"] = 800;
			dv[0]["companypaid"] = 500;
			dv[1]["trainingfees"] = 100;
			Screens.Handler(form, "btnOK_Click");
			form.Close();
			Assert.Contains("培训计划执行成功！", Screens.Messages);
			Assert.Equal(2, Convert.ToInt32(Screens.Scalar("select count(*) from t_training where trainingplanid='" + planid + "'")));
			Assert.Equal(300m, Convert.ToDecimal(Screens.Scalar("select selfpaid from t_training where trainingplanid='" + planid + "' and employeeid='" + firstid + "'")));
			Assert.Equal(900m, Convert.ToDecimal(Screens.Scalar("select traningfees from t_trainingplan where trainingplanid='" + planid + "'")));
		}

		/// <summary>A staff number typed into the picker finds the employee; a name two staff share opens the
		/// picker dialog on those two.</summary>
		[Fact]
		public void PickerControlFindsEmployee()
		{
			Screens.Reset();
			// Both employees get the same name, so a lookup by name is ambiguous while a lookup by
			// number is not.
			string dept = Screens.Dept(), name = Screens.Unique("选人");
			EmployeeBI emp = Screens.Employee(dept, name);
			string id = emp.EMPLOYEEID, no = emp.EMPLOYEENO;
			string other = Screens.Employee(dept, name).EMPLOYEEID;
			Form host = new Form();
			SelectEmployeeUC picker = new SelectEmployeeUC();
			host.Controls.Add(picker);
			host.Show();
			Screens.Field<TextBox>(picker, "txtEmployeeNO").Text = no;
			// Leave handlers are invoked directly, as focus leaving the box would.
			Screens.Handler(picker, "txtEmployeeNO_Leave");
			Assert.Equal(id, picker.EmployeeID);
			Assert.Equal(name, picker.EmployeeName);
			int listed = 0;
			Screens.OnDialog = f =>
			{
				// Records how many namesakes the dialog lists, two expected, then picks the second
				// one.
				listed = ((DataView)Screens.Field<DataGrid>(f, "dataGrid").DataSource).Count;
				Screens.PickEmployee(f, other);
			};
			Screens.Handler(picker, "txtEmployeeName_Leave");
			host.Close();
			Assert.Equal(2, listed);
			Assert.Equal(other, picker.EmployeeID);
		}

		/// <summary>A user whose employee holds a position that may browse one department: the select dialog lists only that
		/// department's staff, and both department trees refuse to check the other department.</summary>
		[Fact]
		public void PrivilegeLimitsDialogAndTrees()
		{
			Screens.Reset();
			string allowed = Screens.Dept(), denied = Screens.Dept();
			string inside = Screens.Employee(allowed, Screens.Unique("权限")).EMPLOYEEID;
			string outside = Screens.Employee(denied, Screens.Unique("权限")).EMPLOYEEID;
			// The user id is reused as the key of the t_userinfo and t_privilege rows, so finally
			// can delete them by it.
			string user = Screens.Unique("u"), position = Screens.Unique("p");
			IDBAccess db = DBAccessFactory.GetDBAccess();
			db.ExecNonQuery("insert into u_user (userid, roleid, username, password, userstatus) values ('" + user + "', '1', '" + user + "', 'pw', '正常')");
			db.ExecNonQuery("insert into t_deptposition (deptpositionid, deptid, positionname) values ('" + position + "', '" + allowed + "', '主管')");
			db.ExecNonQuery("update t_employee set positionname='主管' where employeeid='" + inside + "'");
			db.ExecNonQuery("insert into t_userinfo (userinfoid, userid, employeeid) values ('" + user + "', '" + user + "', '" + inside + "')");
			db.ExecNonQuery("insert into t_privilege (privilegeid, deptpositionid, deptid) values ('" + user + "', '" + position + "', '" + allowed + "')");
			// Saved so finally can put the admin login back for later tests.
			rennenex.business.bi.LoginBI admin = AppGlobalParams.loginBI;
			try
			{
				// The privilege lookup must yield a condition on only the allowed department.
				Assert.Equal("(deptid='" + allowed + "')", Screens.F.CreatePrivilegeBI().GetDeptConditionByUserID(user));
				rennenex.business.bi.LoginBI login = new rennenex.business.bo.LoginBO();
				Assert.True(login.Login(user, "pw"));
				AppGlobalParams.loginBI = login;
				DataView listed = null;
				Screens.OnDialog = f => listed = (DataView)Screens.Field<DataGrid>(f, "dataGrid").DataSource;
				SelectEmployeeForm dialog = new SelectEmployeeForm();
				dialog.ShowDialog();
				// Table.Select searches the whole underlying table, not only the view's visible
				// rows, so this checks which staff were loaded.
				Assert.NotEmpty(listed.Table.Select("employeeid='" + inside + "'"));
				Assert.Empty(listed.Table.Select("employeeid='" + outside + "'"));

				System.ComponentModel.Container container = new System.ComponentModel.Container();
				PrivilegeDeptTreeView tree = new PrivilegeDeptTreeView(container);
				PrivilegeAllDeptTreeView alltree = new PrivilegeAllDeptTreeView(container);
				Form host = new Form();
				host.Controls.Add(tree);
				host.Controls.Add(alltree);
				host.Show();
				// PrivilegeDeptTreeView is limited by UserID, and PrivilegeAllDeptTreeView by
				// ModuleName.
				tree.CheckBoxes = alltree.CheckBoxes = true;
				tree.UserID = user;
				alltree.ModuleName = "部门";
				foreach (TreeView t in new TreeView[] { tree, alltree })
				{
					// Both nodes are checked; the tree must keep the allowed one checked and undo
					// the denied one.
					TreeNode yes = Find(t.Nodes, allowed), no = Find(t.Nodes, denied);
					yes.Checked = true;
					no.Checked = true;
					Assert.True(yes.Checked);
					Assert.False(no.Checked);
				}
				host.Close();
			}
			finally
			{
				AppGlobalParams.loginBI = admin;
				// Deletes the rows inserted above, keyed by the same ids.
				db.ExecNonQuery("delete from t_privilege where privilegeid='" + user + "'");
				db.ExecNonQuery("delete from t_userinfo where userinfoid='" + user + "'");
				db.ExecNonQuery("delete from t_deptposition where deptpositionid='" + position + "'");
				db.ExecNonQuery("delete from u_user where userid='" + user + "'");
			}
		}

		/// <summary>
		/// Depth-first search for the DBTreeNode whose IDValue is the department id; returns null
		/// when none matches.
		/// </summary>
		private static TreeNode Find(TreeNodeCollection nodes, string deptid)
		{
			foreach (TreeNode n in nodes)
			{
				rennenex.windows.ui.DBTreeNode d = n as rennenex.windows.ui.DBTreeNode;
				if (d != null && d.IDValue == deptid) return n;
				TreeNode found = Find(n.Nodes, deptid);
				if (found != null) return found;
			}
			return null;
		}
	}
}
