using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace HumanResource.Tests
{
	/// <summary>数据库操作 as the main window opens it (DBLoginFrm.DbLoginForm). Backup, restore and the
	/// scheduled jobs go through SqlClient (010 DBOperation), which can't reach the MariaDB server.</summary>
	public class DBOperationTests
	{
		/// <summary>数据库查询 runs the typed query on the program's database.</summary>
		[Fact]
		public void QueryWindowRunsQuery()
		{
			Screens.Reset();
			DataView result = null;
			Screens.OnDialog = f =>
			{
				Screens.Field<TextBox>(f, "txtSql").Text = "select deptid, deptname from u_department where deptid='1'";
				Screens.Handler(f, "btnQuery_Click");
				result = (DataView)Screens.Field<DataGridView>(f, "dgResult").DataSource;
			};
			DBLoginFrm form = DBLoginFrm.DbLoginForm;
			form.Show();
			Screens.Handler(form, "btnDBQuery_Click");
			form.Close();
			Assert.Equal(1, result.Count);
			Assert.Equal("本公司", result[0]["deptname"]);
		}

		/// <summary>保存 stores the backup settings; the SQL Server Agent jobs it asks for fail with the
		/// connection's error, and no database is listed to back up.</summary>
		[Fact]
		public void SettingsAreSavedAndBackupNeedsDatabase()
		{
			Screens.Reset();
			string week = Screens.Unique("/tmp/week");
			DBLoginFrm form = DBLoginFrm.DbLoginForm;
			form.Show();
			Assert.Contains("Keyword not supported: 'port'.", Screens.Messages);
			Assert.Equal(0, Screens.Field<ComboBox>(form, "cmbBackup").Items.Count);
			Screens.Field<TextBox>(form, "txtWeekPath").Text = week;
			Screens.Field<TextBox>(form, "txtDayPath").Text = "/tmp/day.bak";
			Screens.Field<ComboBox>(form, "cboWeek").SelectedIndex = 2;
			Screens.Handler(form, "btnOK_Click");
			Screens.Handler(form, "btnBackup_Click");
			form.Close();
			Assert.Equal(week, Screens.Scalar("select paramvalue from s_systemparam where paramname='周备份路径'"));
			Assert.Equal("星期三", Screens.Scalar("select paramvalue from s_systemparam where paramname='备份日期'"));
			Assert.Contains("保存成功!", Screens.Messages);
			Assert.Equal("请选择要备份的数据库!", Screens.Messages[Screens.Messages.Count - 1]);
		}
	}
}
