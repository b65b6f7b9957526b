/*
 * Exercises the framework layer through the same factory calls the program makes, against a live
 * database. The tests cover login, error reporting, ID generation, type and department trees,
 * translation of SQL Server syntax for MariaDB, transactions, connection settings, Excel export,
 * privileges, ID card parsing, statistics and calendar conversion. Each test creates its own rows,
 * names them with a per-run tag where it can, and removes them in a finally block. All tests share
 * one connection through the factories, which is why parallel runs are turned off.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using rennenex.business;
using rennenex.business.bi;
using rennenex.business.bo;
using rennenex.db;
using rennenex.privilege;
using rennenex.util.tools;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Framework.Tests
{
	/// <summary>
	/// The framework's jobs (009 rennenex) through ABusinessFactory and DBAccessFactory, as the program
	/// calls them, against the private MariaDB (HR_CONNECTION).
	/// </summary>
	public class FrameworkTests
	{
		/// <summary>
		/// Ticks modulo one million gives a suffix of up to six digits, so names created in one run
		/// are unlikely to clash with rows left by another.
		/// </summary>
		private static readonly string tag = "fw" + DateTime.Now.Ticks % 1000000;

		[Fact]
		public void LoginAndChangePassword()
		{
			UserBI user = ABusinessFactory.BusinessFactory.CreateUserBI();
			user.USERNAME = tag;
			user.PASSWORD = "old";
			user.ROLEID = "1";
			Assert.True(user.Insert());
			try
			{
				Assert.True(user.Retrieve() && user.Update());
				// A plain retrieve and update must leave the userdesk column NULL.
				Assert.Equal(DBNull.Value, DBAccessFactory.GetDBAccess().QueryOneRecord("select userdesk from u_user where userid='" + user.USERID + "'")[0]);
				LoginBI login = new LoginBO();
				Assert.False(login.Login(tag, "wrong"));
				Assert.True(login.Login(tag, "old"));
				Assert.Equal(user.USERID, login.Userid);
				// A wrong old password must throw and leave the stored password unchanged. The
				// fresh LoginBO instances below confirm that the change reached the database.
				Assert.Throws<BusinessException>(() => login.ChangePassword("wrong", "new"));
				login.ChangePassword("old", "new");
				Assert.False(new LoginBO().Login(tag, "old"));
				Assert.True(new LoginBO().Login(tag, "new"));
			}
			finally
			{
				user.Delete();
			}
		}

		[Fact]
		public void BusinessErrorReachesHandlerAndLog()
		{
			DepartmentBI dept = ABusinessFactory.BusinessFactory.CreateDepartmentBI();
			string seen = null;
			dept.FireBusinessError += delegate(object sender, BusinessErrorEventArgs e) { seen = e.OperateInfo + "|" + e.ErrMsg; };
			// An unknown column makes the query fail. The failure is reported through a null
			// result, the FireBusinessError event and the log file, and all three carry the column
			// name.
			Assert.Null(dept.QueryByCondition(tag + "_nosuchcolumn=1"));
			Assert.Contains(tag + "_nosuchcolumn", seen);
			Assert.Contains(tag + "_nosuchcolumn", File.ReadAllText(Log.LogFile));
		}

		[Fact]
		public void NewIdsFollowExistingRowsAndNeverRepeat()
		{
			IDBAccess db = DBAccessFactory.GetDBAccess(null);
			// Clearing the stored counter and adding row 97 forces GetNewId to start from the
			// existing rows, so the first new ID must be 98 or higher.
			db.ExecNonQuery("DELETE FROM s_newid WHERE tablename='s_province'");
			db.ExecNonQuery("DELETE FROM s_province WHERE provinceid='97'");
			db.ExecNonQuery("INSERT INTO s_province(provinceid,provincename) VALUES('97','x')");
			try
			{
				long first = long.Parse(db.GetNewId("s_province"));
				Assert.True(first >= 98);
				// The "dbo." prefix must address the same counter, so the three IDs continue the
				// sequence directly after first.
				string[] next = db.GetNewIds("dbo.s_province", 3);
				Assert.Equal(new string[]{(first + 1).ToString(), (first + 2).ToString(), (first + 3).ToString()}, next);
			}
			finally
			{
				db.ExecNonQuery("DELETE FROM s_province WHERE provinceid='97'");
			}
		}

		[Fact]
		public void TypeTreeQueriesTypesOfKindByName()
		{
			KindBI kind = new KindBO();
			kind.KINDNAME = tag;
			// "0" as parent puts the kind and the type at the top of their trees.
			kind.PARENTKINDID = "0";
			Assert.True(kind.Insert());
			TypeBI type = ABusinessFactory.BusinessFactory.CreateTypeBI();
			try
			{
				type.TYPENAME = "甲";
				type.KINDID = kind.KINDID;
				type.PARENTTYPEID = "0";
				Assert.True(type.Insert());
				DataView dv = ABusinessFactory.BusinessFactory.CreateTypeBI().QueryByKindName(tag);
				Assert.Equal(1, dv.Count);
				Assert.Equal("甲", dv[0]["typename"]);
				// The type ID comes back as an int column, while the business object holds it as a
				// string.
				Assert.Equal(int.Parse(type.TYPEID), dv[0]["typeid"]);
				// The query also sets the column captions used for display.
				Assert.Equal("小类名称", dv.Table.Columns["typename"].Caption);
				Assert.Equal("甲", type.QueryParentTypes()[0]["typename"]);
				Assert.Equal(1, kind.QueryTypes().Count);
			}
			finally
			{
				// Types are deleted before their kind because they reference it.
				type.DeleteByCondition("kindid='" + kind.KINDID + "'");
				kind.Delete();
			}
		}

		[Fact]
		public void DepartmentsKeepParentDeptsInStep()
		{
			DepartmentBI dept = ABusinessFactory.BusinessFactory.CreateDepartmentBI();
			dept.DEPTNAME = tag + "部";
			dept.PARENTDEPTID = rennenex.business.util.Department.ROOTID;
			Assert.True(dept.Insert());
			DepartmentBI sub = ABusinessFactory.BusinessFactory.CreateDepartmentBI();
			sub.DEPTNAME = tag + "科";
			sub.PARENTDEPTID = dept.DEPTID;
			Assert.True(sub.Insert());
			string root = dept.GetDeptNameByID(rennenex.business.util.Department.ROOTID);
			// The name chain starts at the root department and joins each level with "-".
			Assert.Equal(root + "-" + tag + "部-" + tag + "科", dept.GetParentDeptString(sub.DEPTID));

			ParentDeptsBI parents = ABusinessFactory.BusinessFactory.CreateParentDeptsBI();
			parents.DEPTID = sub.DEPTID;
			Assert.True(parents.Retrieve());
			// PARENT2NAME holds the second-level ancestor's name. The rename below must reach the
			// stored parent row, not only the department row.
			Assert.Equal(tag + "部", parents.PARENT2NAME);

			dept.DEPTNAME = tag + "处";
			Assert.True(dept.Update());
			Assert.True(parents.Retrieve());
			Assert.Equal(tag + "处", parents.PARENT2NAME);

			Assert.True(sub.Delete());
			Assert.True(dept.Delete());
			// Deleted departments stay listed here, so the test removes their parent rows itself
			// afterwards.
			DataView deleted = parents.QueryDeletedDepts();
			deleted.RowFilter = "deptid='" + sub.DEPTID + "'";
			Assert.Equal(1, deleted.Count);
			parents.DeleteByCondition("deptid in ('" + dept.DEPTID + "','" + sub.DEPTID + "')");
		}

		[Fact]
		public void SqlServerIdiomsRunOnMariaDB()
		{
			// The statement uses SQL Server syntax (top, isnull, len, getdate, bracketed names,
			// dbo. prefixes), which the access layer must translate for MariaDB. Brackets and
			// "dbo." inside a string literal must stay untouched.
			object[] r = DBAccessFactory.GetDBAccess().QueryOneRecord("select top 1 isnull(null,'[a]+dbo.x') as [值], len('abc'), (select top 1 username from dbo.u_user where userid='1' order by userid) from dbo.u_user where getdate() is not null");
			Assert.Equal("[a]+dbo.x", r[0]);
			// The integer type the provider returns for len can vary, so the value is converted
			// before comparing.
			Assert.Equal(3L, Convert.ToInt64(r[1]));
			Assert.Equal("admin", r[2]);

			IDBAccess db = DBAccessFactory.GetDBAccess();
			DataView dv = db.QueryDataView("select (select character from (select 'character' as character) c where character='character') as ecount,* from dbo.u_user b where b.userid='1'", "u");
			Assert.Equal("character", dv[0]["ecount"]);
			Assert.Equal("admin", dv[0]["username"]);
			Assert.Equal("admin", db.QueryDataView("select 1 as n,* from u_user where userid='1'", "u")[0]["username"]);

			db.ExecNonQuery("create procedure " + tag + "(a varchar(20), b varchar(20)) select concat(a, b) as ab");
			db.ExecNonQuery("create table " + tag + "(c varchar(10))");
			try
			{
				// Leading spaces, "exec" inside a quoted argument and doubled quotes must survive
				// the translation of exec into a procedure call.
				Assert.Equal("exec 'x'y", db.QueryDataView(" exec " + tag + " 'exec ''x''', 'y' ", "p")[0]["ab"]);
				db.ExecNonQuery("  alter table " + tag + " alter column [c] int");
				// The bracketed column name and the SQL Server "alter column" form must change the
				// column type to int.
				Assert.Equal("int", db.QueryOneRecord("select data_type from information_schema.columns where table_schema=database() and table_name='" + tag + "'")[0]);
			}
			finally
			{
				db.ExecNonQuery("drop procedure " + tag);
				db.ExecNonQuery("drop table " + tag);
			}
		}

		[Fact]
		public void RollbackUndoesWorkOfTheTransaction()
		{
			SystemParamBI param = ABusinessFactory.BusinessFactory.CreateSystemParamBI();
			DBAccessFactory.GetDBAccess().BeginTransaction();
			param.UpdateValue(tag, "1");
			Assert.Equal("1", param.QueryValueByName(tag));
			// False rolls the transaction back, so the value written inside it disappears.
			DBAccessFactory.GetDBAccess().EndTransaction(false);
			Assert.Null(param.QueryValueByName(tag));
		}

		[Fact]
		public void ConnectInfoRoundTripAndEnvironmentWins()
		{
			string env = Environment.GetEnvironmentVariable(ConnectInfo.ENVIRONMENTNAME);
			try
			{
				// The environment variable is cleared first so the stored settings are read, and
				// it is set afterwards to show that it takes precedence.
				Environment.SetEnvironmentVariable(ConnectInfo.ENVIRONMENTNAME, null);
				Assert.True(ConnectInfo.CreateConnectInfo(tag, "Data Source=h;Initial Catalog=d;User ID=u;Password=p"));
				DBConnection conn = new DBConnection(ConnectInfo.GetConnectInfo(tag));
				Assert.Equal("d", conn.DBName);
				Assert.Equal("p", conn.DBPwd);
				// The "Data Source/Initial Catalog" form is recognised as a SQL Server connection
				// string.
				Assert.Equal(DBType.MSSQL, conn.DBType);
				Environment.SetEnvironmentVariable(ConnectInfo.ENVIRONMENTNAME, "Data Source=e");
				Assert.Equal("Data Source=e", ConnectInfo.GetConnectInfo(tag));
			}
			finally
			{
				Environment.SetEnvironmentVariable(ConnectInfo.ENVIRONMENTNAME, env);
				// Reset drops the cached connection so later tests connect with the restored
				// settings, as the final assertion checks.
				DBAccessFactory.Reset();
				// CreateConnectInfo stored the settings in a folder under the application data
				// directory named after the tag.
				Directory.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), tag), true);
			}
			Assert.True(ConnectInfo.TestCurrentConnection());
		}

		[Fact]
		public void ExportedExcelReadsBackThroughExcelAccess()
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("工号");
			dt.Columns.Add("姓名");
			dt.Rows.Add("001", "张三");
			dt.Rows.Add("002", "李四");
			string file = Path.Combine(Path.GetTempPath(), tag + ".xls");
			ImportExportBI export = new ImportExportBO();
			export.FileName = file;
			export.TableName = "员工";
			export.DataSource = dt.DefaultView;
			Assert.True(export.ExportToExcel());

			rennenex.report.IExcelAccess excel = DBAccessFactory.GetExcelAccess(file);
			// Excel exposes the exported table as a sheet whose name ends in "$". The third column
			// of the table list holds that name.
			Assert.Equal("员工$", excel.QueryTables().Table.Rows[0][2]);
			Assert.Equal("姓名", excel.QueryFieldDataView("员工$")[1]["ColumnName"]);
			DataView dv = excel.QueryDataView("select [姓名] from [员工$] where [工号]='002'", "t");
			Assert.Equal(1, dv.Count);
			Assert.Equal("李四", dv[0][0]);
			File.Delete(file);
		}

		[Fact]
		public void PrivilegeOnlyForGrantedRoleOnceRegistered()
		{
			IDBAccess db = DBAccessFactory.GetDBAccess();
			// A process that is not registered is allowed for role 1. The module check shows that
			// a registered module is allowed only for a granted role.
			Assert.True(PrivilegeHelper.CanRoleAccessProcess("1", tag, "编辑"));
			Assert.True(PrivilegeHelper.CanRoleAccessModule("1", "薪酬管理", "计件工资"));
			Assert.False(PrivilegeHelper.CanRoleAccessModule("2", "薪酬管理", "计件工资"));
			string moduleid = db.GetNewId("u_module");
			string processid = db.GetNewId("u_process");
			db.ExecNonQuery("INSERT INTO u_module(moduleid,modulename) VALUES('" + moduleid + "','" + tag + "')");
			db.ExecNonQuery("INSERT INTO u_process(processid,moduleid,processname) VALUES('" + processid + "','" + moduleid + "','编辑')");
			try
			{
				// Once the process is registered, role 1 loses access until a role-process row
				// grants it.
				Assert.False(PrivilegeHelper.CanRoleAccessProcess("1", tag, "编辑"));
				db.ExecNonQuery("INSERT INTO u_roleprocess(roleprocessid,roleid,processid) VALUES('" + db.GetNewId("u_roleprocess") + "','1','" + processid + "')");
				Assert.True(PrivilegeHelper.CanRoleAccessProcess("1", tag, "编辑"));
				Assert.False(PrivilegeHelper.CanRoleAccessProcess("2", tag, "编辑"));
			}
			finally
			{
				// Rows are deleted in dependency order: grants, then the process, then the module.
				db.ExecNonQuery("DELETE FROM u_roleprocess WHERE processid='" + processid + "'");
				db.ExecNonQuery("DELETE FROM u_process WHERE processid='" + processid + "'");
				db.ExecNonQuery("DELETE FROM u_module WHERE moduleid='" + moduleid + "'");
			}
		}

		[Fact]
		public void IDCardParsedIntoRegionBirthdayAndSex()
		{
			LocationConfigBI location = new LocationConfigBO();
			string[][] regions = {new string[]{"98", "甲省"}, new string[]{"9801", "乙市"}, new string[]{"980102", "丙县"}};
			foreach (string[] region in regions)
			{
				// Update creates entries for the province code, the city code and the county code,
				// which the parser looks up.
				location.LocationCode = region[0];
				location.ProvinceName = location.CityName = location.CountyName = region[1];
				Assert.True(location.Update());
			}
			try
			{
				Assert.Equal(3, location.GetLocationsByProvinceCode("98").Count);
				IDCardParserBI parser = new IDCardParserBO();
				// The 18-digit form holds the region in the first six digits and the birth date in
				// the next eight. The odd 17th digit 3 gives male.
				parser.IDCardNo = "98010219900307123X";
				Assert.True(parser.Parse());
				Assert.Equal("甲省-乙市-丙县", parser.ProvinceName + "-" + parser.CityName + "-" + parser.CountyName);
				Assert.Equal("1990-03-07", parser.Birthday);
				Assert.Equal("男", parser.Sex);
				// In the 15-digit form the two-digit year 90 becomes 1990, and the even last digit
				// 4 gives female.
				parser.IDCardNo = "980102900307124";
				Assert.True(parser.Parse());
				Assert.Equal("1990-03-07", parser.Birthday);
				Assert.Equal("女", parser.Sex);
				// Month 13 is not a valid date, so parsing fails.
				parser.IDCardNo = "98010219901307123X";
				Assert.False(parser.Parse());
			}
			finally
			{
				foreach (string[] region in regions)
				{
					location.LocationCode = region[0];
					location.Delete();
				}
			}
		}

		[Fact]
		public void StatisticSpreadsSecondGroupIntoColumns()
		{
			DepartmentBI dept = ABusinessFactory.BusinessFactory.CreateDepartmentBI();
			string[] ids = new string[3];
			string[] statuses = {"甲", "乙", "乙"};
			for (int i = 0; i < 3; i++)
			{
				// Clearing the ID makes each Insert create a new row instead of reusing the
				// previous one.
				dept.DEPTID = "";
				dept.DEPTNAME = tag;
				dept.PARENTDEPTID = tag;
				dept.STATUS = statuses[i];
				Assert.True(dept.Insert());
				ids[i] = dept.DEPTID;
			}
			try
			{
				// Rows are grouped by the first field, and each value of the second field becomes
				// its own count column. The three departments share one parent, giving one row
				// with 甲=1 and 乙=2.
				DataView dv = new StatItemBO().QueryHoriResult("记录数", null, "u_department", new string[]{"上级", "状态"}, new string[]{"parentdeptid", "status"}, "parentdeptid='" + tag + "'");
				Assert.Equal(1, dv.Count);
				Assert.Equal(tag, dv[0]["上级"]);
				Assert.Equal(1, dv[0]["甲"]);
				Assert.Equal(2, dv[0]["乙"]);
			}
			finally
			{
				dept.DeleteByCondition("parentdeptid='" + tag + "'");
				ABusinessFactory.BusinessFactory.CreateParentDeptsBI().DeleteByCondition("deptid in ('" + String.Join("','", ids) + "')");
			}
		}

		[Fact]
		public void LunarAndSolarDatesConvertBothWays()
		{
			// Each direction has two enum names, and the test uses both names for each direction.
			// Every pair of dates must convert both ways.
			Assert.Equal("2024-01-01", DateChange.GetCalendarDate("2024-02-10", DateChange.转换方式.阳转阴));
			Assert.Equal("2024-02-10", DateChange.GetCalendarDate("2024-01-01", DateChange.转换方式.农历转阳历));
			Assert.Equal("2023-02-30", DateChange.GetCalendarDate("2023-03-21", DateChange.转换方式.阳历转农历));
			Assert.Equal("2023-03-21", DateChange.GetCalendarDate("2023-02-30", DateChange.转换方式.阴转阳));
		}
	}
}
