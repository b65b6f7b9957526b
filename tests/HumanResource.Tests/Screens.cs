using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using rennenex.db;
using rennenex.util.system;
using humanresource.business;
using ABusinessFactory = humanresource.business.ABusinessFactory;
using humanresource.business.bi;
using Xunit;

// The screens share one database connection and one UI thread: run the tests one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HumanResource.Tests
{
	/// <summary>
	/// Starts the program's business layer as the start does (BusinessParams.InitParams reads
	/// HR_CONNECTION, the administrator logs in), and drives the screens as a user would: message
	/// boxes and dialogs that a handler opens are answered by Answer.
	/// </summary>
	public static class Screens
	{
		static bool started;
		/// <summary>Texts of the message boxes shown, newest last.</summary>
		public static List<string> Messages = new List<string>();
		/// <summary>Called for every modal window other than a message box that opens while a
		/// handler runs; it drives and closes the window.</summary>
		public static Action<Form> OnDialog;
		/// <summary>The button a message box is answered with.</summary>
		public static DialogResult Reply = DialogResult.Yes;
		static Timer timer;
		static List<Form> seen = new List<Form>();

		public static ABusinessFactory F
		{
			get
			{
				if (!started)
				{
					Assert.True(ABusinessParams.BusinessParams.InitParams());
					rennenex.business.bi.LoginBI login = rennenex.business.ABusinessFactory.BusinessFactory.CreateAppLoginBI();
					Assert.True(login.Login("admin", "admin"));
					AppGlobalParams.loginBI = login;
					timer = new Timer();
					timer.Interval = 100;
					timer.Tick += Tick;
					timer.Start();
					started = true;
				}
				return ABusinessFactory.BusinessFactory;
			}
		}

		/// <summary>Starts a test: no answers queued, no messages seen.</summary>
		public static void Reset()
		{
			object f = F;
			Messages.Clear();
			OnDialog = null;
			Reply = DialogResult.Yes;
		}

		private static void Tick(object sender, EventArgs e)
		{
			foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
			{
				if (!form.Modal || !form.Visible || seen.Contains(form)) continue;
				if (form.GetType().Name == "MessageBoxForm")
				{
					seen.Add(form);
					Messages.Add(TextOf(form));
					form.DialogResult = Reply;
				}
				else if (OnDialog != null)
				{
					// Run outside the tick, so a dialog the handler opens is answered too.
					seen.Add(form);
					Action<Form> a = OnDialog;
					Form dialog = form;
					dialog.BeginInvoke(new MethodInvoker(delegate
					{
						try { a(dialog); }
						catch (Exception ex) { Messages.Add(dialog.GetType().Name + ": " + ex.Message); }
						if (dialog.Visible) dialog.Close();
					}));
				}
			}
		}

		private static IEnumerable<Form> Cast(this FormCollection forms)
		{
			foreach (Form f in forms) yield return f;
		}

		private static string TextOf(Form box)
		{
			foreach (FieldInfo fi in box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
			{
				if (fi.FieldType == typeof(string) && fi.GetValue(box) != null && (string)fi.GetValue(box) != box.Text)
					return (string)fi.GetValue(box);
			}
			return box.Text;
		}

		public static T Field<T>(object o, string name)
		{
			Type t = o.GetType();
			while (t != null)
			{
				FieldInfo fi = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
				if (fi != null) return (T)fi.GetValue(o);
				t = t.BaseType;
			}
			throw new ArgumentException(name);
		}

		/// <summary>Runs a private handler of a screen, as its control's event would.</summary>
		public static void Handler(object form, string name)
		{
			Type t = form.GetType();
			MethodInfo m = null;
			while (m == null && t != null)
			{
				m = t.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				t = t.BaseType;
			}
			try
			{
				m.Invoke(form, new object[] { null, EventArgs.Empty });
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>Makes the row of a DataGrid whose column holds the value the current, selected row.</summary>
		public static void PickRow(DataGrid grid, int column, string value)
		{
			int row = -1;
			for (int i = 0; i < ((System.Data.DataView)grid.DataSource).Count; i++)
				if (grid[i, column].ToString() == value) row = i;
			Assert.True(row >= 0, value + " not in grid");
			for (int i = 0; i < ((System.Data.DataView)grid.DataSource).Count; i++)
				grid.UnSelect(i);
			grid.CurrentCell = new DataGridCell(row, column);
			grid.Select(row);
		}

		/// <summary>Answers the employee picker with one employee.</summary>
		public static void PickEmployee(Form dialog, string employeeid)
		{
			PickRow(Field<DataGrid>(dialog, "dataGrid"), 0, employeeid);
			Handler(dialog, "btnSelect_Click");
		}

		public static object Scalar(string sql)
		{
			object[] row = DBAccessFactory.GetDBAccess().QueryOneRecord(sql);
			return row == null ? null : row[0];
		}

		public static string Unique(string prefix)
		{
			return prefix + Guid.NewGuid().ToString("N").Substring(0, 6);
		}

		public static string Dept()
		{
			rennenex.business.bi.DepartmentBI dept = F.DepartmentBI;
			dept.DEPTID = null;
			dept.DEPTNAME = Unique("界面部");
			dept.PARENTDEPTID = "1";
			Assert.True(dept.Insert());
			return dept.DEPTID;
		}

		public static EmployeeBI Employee(string deptid, string name)
		{
			EmployeeBI emp = F.EmployeeBI;
			emp.EMPLOYEEID = null;
			emp.EMPLOYEENAME = name;
			emp.EMPLOYEENO = Unique("S");
			emp.DEPTID = deptid;
			emp.STATUS = "正式";
			emp.HASSALARY = "是";
			emp.SEX = "男";
			emp.STARTDATE = "2020-01-01";
			Assert.True(emp.Insert());
			emp.IDValue = emp.EMPLOYEEID;
			return emp;
		}
	}
}
