/*
 * Drives a department position from post selection to save. The setup inserts a position level
 * bounded by two salary levels, and a post type whose ATTR1 names that level.
 * DeptPositionModifyForm then starts a new position, picks the post in its dialog and sets an
 * establishment of 3. A document is attached by setting the private filePath field, and the
 * position is saved. The saved position must carry the level name, one salary step per level (3000
 * + 3500 = 6500) and a linked document.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using rennenex.db;
using Xunit;

namespace HumanResource.Tests
{
	/// <summary>Department positions: a post picked in 企业职务配置, its grade's salary steps generated, a document attached.</summary>
	public class PositionTests
	{
		[Fact]
		public void PositionGetsSalaryStepsAndDocument()
		{
			Screens.Reset();
			string dept = Screens.Dept();
			string level = Screens.Unique("岗级");
			// A random seven-digit tag prefixes the level id and its two salary levels, tag+"1"
			// and tag+"2", which bound the level.
			string tag = new Random().Next(1000000, 9999999).ToString();
			IDBAccess db = DBAccessFactory.GetDBAccess();
			db.ExecNonQuery("insert into t_positionlevel (positionlevelid, positionlevelname, bottomsalarylevel, topsalarylevel) values ('" + tag + "','" + level + "','" + tag + "1','" + tag + "2')");
			db.ExecNonQuery("insert into t_salarylevelref (salarylevelrefid, salarylevel, salary) values ('" + tag + "a','" + tag + "1',3000),('" + tag + "b','" + tag + "2',3500)");
			rennenex.business.bi.TypeBI type = Screens.F.TypeBI;
			type.TYPEID = null;
			type.TYPENAME = Screens.Unique("主管");
			type.KINDID = Screens.Scalar("select kindid from s_kind where kindname='职务类型'").ToString();
			// ATTR1 holds the level name. After the post is picked, the form shows this name in
			// cmbPositionLevel.
			type.ATTR1 = level;
			Assert.True(type.Insert());
			string document = Path.Combine(Path.GetTempPath(), "职务说明.txt");
			File.WriteAllText(document, "岗位职责");

			DeptPositionModifyForm form = new DeptPositionModifyForm();
			form.DeptID = dept;
			form.Show();
			Screens.Handler(form, "butnewadd_Click");
			Screens.OnDialog = f =>
			{
				DataGridView grid = Screens.Field<DataGridView>(f, "dgPosition");
				// Makes current the dialog row whose typeid is the new post.
				foreach (DataGridViewRow row in grid.Rows)
					if (((DataRowView)row.DataBoundItem)["typeid"].ToString() == type.TYPEID)
						grid.CurrentCell = row.Cells["typename"];
				Screens.Handler(f, "btnSelect_Click");
			};
			Screens.Handler(form, "btuSelectEmployee_Click");
			Assert.Equal(type.TYPENAME, Screens.Field<ComboBox>(form, "cboPost").Text);
			Assert.Equal(level, Screens.Field<ComboBox>(form, "cmbPositionLevel").Text);
			Screens.Field<TextBox>(form, "txtEstablishment").Text = "3";
			// Sets the private filePath by reflection, skipping the file dialog.
			typeof(DeptPositionModifyForm).GetField("filePath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, document);
			Screens.Handler(form, "butSave_Click");
			form.Close();

			object[] position = db.QueryOneRecord("select deptpositionid, description, documentid, establishment from t_deptposition where deptid='" + dept + "' and positionname='" + type.TYPENAME + "'");
			Assert.NotNull(position);
			// The position's description column holds the level name.
			Assert.Equal(level, position[1]);
			Assert.Equal("3", position[3].ToString());
			Assert.Equal(6500m, Convert.ToDecimal(Screens.Scalar("select sum(salary) from t_salarylevel where deptpositionid='" + position[0] + "'")));
			Assert.Equal("<" + type.TYPENAME + ">岗位文档", Screens.Scalar("select documentname from t_document where documentid='" + position[2] + "'").ToString());
		}
	}
}
