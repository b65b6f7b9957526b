/*
 * Checks how the human-resource business layer starts up, and how it changes its own tables,
 * against the database that HR_CONNECTION names. HR.F runs InitParams once per process and then
 * hands out the factory. Tests build their rows through HR's helpers with unique names, so
 * repeated runs don't collide. Columns added to the employee tables, and the registry key that
 * selects the attendance vendor, are removed in finally blocks. The last test writes that key
 * through ConnectInfo and reruns InitParams. It then restores the settings by deleting the key and
 * running InitParams again.
 */
using System;
using System.Data;
using System.IO;
using Microsoft.Win32;
using rennenex.business.bi;
using rennenex.db;
using rennenex.util.system;
using humanresource.business;
using ABusinessFactory = humanresource.business.ABusinessFactory;
using humanresource.business.bi;
using ConnectInfo = HumanResource.Util.ConnectInfo;
using Xunit;

namespace HRBusiness.Tests
{
	/// <summary>
	/// Parameters and connection, custom columns and tables, and the vendor (attendance) database mirror.
	/// </summary>
	public class SetupTests
	{
		[Fact]
		public void InitParamsConnectsThroughHrConnectionAndKeepsAlertDaysApart()
		{
			// Reading HR.F first makes sure InitParams has run before any parameter is read.
			ABusinessFactory f = HR.F;
			ABusinessParams p = ABusinessParams.BusinessParams;
			Assert.Equal(Environment.GetEnvironmentVariable("HR_CONNECTION"), p.ConnectionString);
			Assert.Equal("无", p.AttType);
			Assert.True(Directory.Exists(p.DocumentDirectory));
			Assert.NotNull(HR.Scalar("select count(*) from t_employee"));

			// A fresh user ID starts with no stored values. Setting the two default alert days
			// stores them for the logged-in user, and they come back from UserParamBI as "15" and
			// "20".
			f.LoginBI.Userid = HR.Unique("u");
			p.DefaultMarryAlertDay = 15;
			p.DefaultStayAlertDay = 20;
			UserParamBI userparam = rennenex.business.ABusinessFactory.BusinessFactory.CreateUserParamBI();
			Assert.Equal("15", userparam.QueryValueByName(f.LoginBI.Userid, "Marryalertday"));
			Assert.Equal("20", userparam.QueryValueByName(f.LoginBI.Userid, "Stayalertday"));
			Assert.Equal(15, p.DefaultMarryAlertDay);
		}

		[Fact]
		public void ModuleAccessErrorNamesTheOperationAndTheCause()
		{
			// The call only triggers HR.F's one-time InitParams.
			HR.F.ToString();
			rennenex.business.BusinessErrorEventArgs error = null;
			rennenex.business.BusinessErrorEventHandler handler = (s, e) => error = e;
			// The event is static, so the handler is removed in finally, where a later test can't
			// still see it.
			AccessModule.FireBusinessError += handler;
			try
			{
				// An unknown column in the condition makes the call return null and raise the
				// error. The error's message carries the database text that names the column.
				Assert.Null(AccessModule.GetAccessModules("nosuchcolumn=1"));
			}
			finally
			{
				AccessModule.FireBusinessError -= handler;
			}
			Assert.Equal("读取模块访问权限失败", error.OperateInfo);
			Assert.Contains("nosuchcolumn", error.ErrMsg);
		}

		[Fact]
		public void CustomColumnIsAddedDefinedAndFilled()
		{
			EmployeeBI emp = HR.Employee(HR.Dept(), "自定义列员工");
			CustomerColumnBI custom = HR.Watch(HR.F.CreateEmployeeCustomerColumnBI());
			string column = HR.Unique("c");
			// Adds a uniquely named column to the employee custom table; the finally block drops
			// it again.
			Assert.True(custom.ADDColumn(column, null), HR.Said());
			try
			{
				// The definition row gives the column a display name and a data type, and the
				// table structure reports that name.
				ColumnDefinitionBI definition = HR.F.CreateColumnDefinitionBI();
				definition.DBOBJECTNAME = custom.TableName;
				definition.DBCOLUMNNAME = column;
				definition.CHINESENAME = "鞋码";
				definition.DATATYPE = "文本";
				HR.Add(definition);
				DataView structure = custom.GatTableStructure();
				Assert.Contains(structure.Table.Select("dbcolumnname='" + column + "'"), r => r["chinesename"].ToString() == "鞋码");

				// The custom values of the employee come back as a view. The first row is edited
				// in place, saved through UpdateValue and read again.
				DataView values = custom.GetTableValue(emp.EMPLOYEEID);
				values[0][column] = "42";
				Assert.True(custom.UpdateValue(values), HR.Said());
				Assert.Equal("42", custom.GetTableValue(emp.EMPLOYEEID)[0][column].ToString());
				// The definition row is deleted before the column itself is dropped in finally.
				definition.Delete();
			}
			finally
			{
				custom.DeleteColumn(column);
			}
			// a name with a space is a name of its own in the training table too
			CustomerColumnBI training = HR.Watch(HR.F.CreateTrainingCustomerColumnBI());
			column = HR.Unique("培训 ");
			Assert.True(training.ADDColumn(column, null), HR.Said());
			Assert.True(training.DeleteColumn(column), HR.Said());
		}

		[Fact]
		public void EmployeeCustomTableFromTheFactoryKeepsRowsPerEmployee()
		{
			EmployeeBI emp = HR.Employee(HR.Dept(), "附加表员工");
			EmployeeCustomTableBI table = HR.Watch(HR.F.CreateEmployeeCustomTableBI());
			// The custom table that the factory makes is fixed to t_employeetable1, with the key
			// employeetable1id.
			Assert.Equal("t_employeetable1", table.TableName);
			Assert.Equal("employeetable1id", table.KeyName);
			string column = HR.Unique("c");
			Assert.True(table.ADDColumn(column, "文本", null), HR.Said());
			try
			{
				// An empty ID is passed to get a view with the table's columns; a new row for the
				// employee is added to it and inserted.
				DataView rows = table.GetTableValue("");
				DataRowView row = rows.AddNew();
				row["employeeid"] = emp.EMPLOYEEID;
				row[column] = "驾驶证C1";
				row.EndEdit();
				Assert.True(table.InsertRows(rows), HR.Said());
				DataView found = table.QueryByCondition("employeeid='" + emp.EMPLOYEEID + "'");
				// The query result carries the employee's name along with the custom row.
				Assert.Equal("附加表员工", found[0]["employeename"].ToString());
				Assert.Equal("驾驶证C1", found[0][column].ToString());
				table.DeleteByIDs(new string[] { rows[0]["employeetable1id"].ToString() });
			}
			finally
			{
				table.DeleteColumn(column);
			}
		}

		[Fact]
		public void EmployeeChangeIsMirroredToTheAttendanceDatabaseWhenSelected()
		{
			HR.F.ToString();
			string hr = Environment.GetEnvironmentVariable("HR_CONNECTION");
			// The vendor connection is the HR connection with its catalog swapped. If the text
			// "Initial Catalog=humanresource" is absent, Replace leaves the string unchanged.
			string er = hr.Replace("Initial Catalog=humanresource", "Initial Catalog=eastriver");
			RegistryKey old = Registry.LocalMachine.OpenSubKey("SOFTWARE\\eHR");
			// The key must not exist beforehand, because the finally block deletes the whole tree.
			Assert.Null(old);
			try
			{
				Assert.True(ConnectInfo.CreateAttType("依时利"));
				Assert.True(ConnectInfo.CreateERConnectInfo(er));
				Assert.True(ABusinessParams.BusinessParams.InitParams());
				Assert.Equal("依时利", ABusinessParams.BusinessParams.AttType);

				string dept = HR.Dept();
				EmployeeBI emp = HR.Employee(dept, "考勤员工");
				// With the attendance type set, the factory hands out E2EmployeeBO. Its Insert and
				// Update also write the vendor's employee table, keyed by the employee number.
				Assert.IsType<humanresource.business.bo.E2EmployeeBO>(emp);
				IDBAccess vendor = ABusinessParams.BusinessParams.EastRiverDBAccess;
				object[] row = vendor.QueryOneRecord("select emp_fname from employee where emp_id='" + emp.EMPLOYEENO + "'");
				Assert.Equal("考勤员工", row[0]);

				emp.EMPLOYEENAME = "考勤员工改名";
				Assert.True(emp.Update(), HR.Said());
				row = vendor.QueryOneRecord("select emp_fname from employee where emp_id='" + emp.EMPLOYEENO + "'");
				Assert.Equal("考勤员工改名", row[0]);
				vendor.ExecNonQuery("delete from employee where emp_id='" + emp.EMPLOYEENO + "'");
			}
			finally
			{
				// Passing false means no exception if the key is already gone. InitParams then
				// reruns, so later tests see the parameters as they are without the key.
				Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\eHR", false);
				ABusinessParams.BusinessParams.InitParams();
			}
		}
	}
}
