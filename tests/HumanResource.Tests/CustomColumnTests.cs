/*
 * Runs one cycle of a custom-column configuration screen against two tables. The cycle adds a
 * string column, renames it and changes it to an integer with a default, recalculates, and then
 * deletes it. After each step it reads the real column from information_schema. Every step opens a
 * fresh form through the given factory, edits the DataView behind its dgMain grid and calls the
 * save or recalculate handler. Each test first inserts one row, so the recalculation has a row to
 * fill with 42, the value of 6*7.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace HumanResource.Tests
{
	/// <summary>Custom columns (t_customercolumn) and custom tables (t_employeetable1) as their configuration screens edit them.</summary>
	public class CustomColumnTests
	{
		public CustomColumnTests()
		{
			Screens.Reset();
		}

		/// <summary>
		/// Finds the grid row by its chinesename and throws when it is absent, so a missing column
		/// stops the test at once.
		/// </summary>
		private static DataRowView Row(DataView dv, string name)
		{
			for (int i = 0; i < dv.Count; i++)
				if (dv[i]["chinesename"].ToString() == name) return dv[i];
			throw new ArgumentException(name + " not listed");
		}

		/// <summary>
		/// Reads the column's data type for the current database; null means no such column exists.
		/// </summary>
		private static string TypeOf(string table, string column)
		{
			object t = Screens.Scalar("select data_type from information_schema.columns where table_schema=database() and table_name='" + table + "' and column_name='" + column + "'");
			return t == null ? null : t.ToString();
		}

		/// <summary>Add a column, rename and retype it with a default that 重新计算 fills in, then delete it.</summary>
		private void AddRenameRetypeRecalculateDelete(Func<Form> open, string table)
		{
			string name = Screens.Unique("属性"), renamed = Screens.Unique("改");
			Form form = open();
			form.Show();
			DataView dv = (DataView)Screens.Field<Janus.Windows.GridEX.GridEX>(form, "dgMain").DataSource;
			DataRowView row = dv.AddNew();
			row["chinesename"] = name;
			row["datatype"] = "字符串类型";
			row.EndEdit();
			Screens.Handler(form, "btnSave_Click");
			// Saving is expected to close the form and to create the column as varchar.
			Assert.False(form.Visible);
			Assert.Equal("varchar", TypeOf(table, name));

			form = open();
			form.Show();
			dv = (DataView)Screens.Field<Janus.Windows.GridEX.GridEX>(form, "dgMain").DataSource;
			row = Row(dv, name);
			row["chinesename"] = renamed;
			row["datatype"] = "整数类型";
			row["defaultvalue"] = "6*7";
			row.EndEdit();
			// Recalculating applies the rename and the retype. The only message expected is the
			// success prompt, and afterwards the old name is gone and the renamed column is int.
			Screens.Handler(form, "btnCalculate_Click");
			Assert.Equal("自定义项目重新计算成功，是否关闭", string.Join(" | ", Screens.Messages.ToArray()));
			Assert.Null(TypeOf(table, name));
			Assert.Equal("int", TypeOf(table, renamed));
			// Counts the rows whose value is not 42 or is null. Zero means 6*7 was written into
			// every row, including the one the test inserted.
			Assert.Equal(0, Convert.ToInt32(Screens.Scalar("select count(*) from " + table + " where `" + renamed + "`<>42 or `" + renamed + "` is null")));

			form = open();
			form.Show();
			dv = (DataView)Screens.Field<Janus.Windows.GridEX.GridEX>(form, "dgMain").DataSource;
			Row(dv, renamed).Delete();
			Screens.Handler(form, "btnSave_Click");
			Assert.Null(TypeOf(table, renamed));
			// Deleting must drop the column and also its row in t_columndefinition.
			Assert.Equal(0, Convert.ToInt32(Screens.Scalar("select count(*) from t_columndefinition where dbcolumnname='" + renamed + "'")));
		}

		[Fact]
		public void CustomColumns()
		{
			rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery("insert into t_customercolumn (empid) values ('" + Screens.Unique("c") + "')");
			AddRenameRetypeRecalculateDelete(() => new CustomerColumnConfigForm(), "t_customercolumn");
		}

		[Fact]
		public void CustomTables()
		{
			rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery("insert into t_employeetable1 (employeetable1id) values ('" + Screens.Unique("c") + "')");
			AddRenameRetypeRecalculateDelete(() => new EmployeeCustomTableConfigForm(), "t_employeetable1");
		}
	}
}
