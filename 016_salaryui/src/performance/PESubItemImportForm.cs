/*
 * Imports performance sub-items from an Excel workbook the user picks. On Import the first sheet
 * is read into a DataView. For each row, the item code is looked up in t_peitem and the level name
 * in t_pelevel to find their keys. One business object then inserts a new sub-item per row. Rows
 * whose item code matches no item are skipped, and an unknown level name is stored as an empty
 * level. Any exception while reading or inserting is shown as an import failure. IsUpdated reports
 * whether at least one row was inserted.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using rennenex.db;
using rennenex.report;
using salary.business.bi;

namespace salaryui.performance
{
	/// <summary>
	/// 从Excel导入考核子项：第一张工作表，首行为列名（项目代码、子项名称、级别名称、权重、备注）
	/// </summary>
	public class PESubItemImportForm : System.Windows.Forms.Form
	{
		private const string HINT = "第一张工作表，首行为列名：项目代码、子项名称、级别名称、权重、备注";
		private bool _isupdated = false;
		private System.Windows.Forms.TextBox txtFile;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Label lblHint;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public PESubItemImportForm()
		{
			InitializeComponent();
		}

		public bool IsUpdated
		{
			get { return _isupdated; }
		}

		/// <summary>
		/// 导入的Excel文件
		/// </summary>
		public string FileName
		{
			get { return this.txtFile.Text; }
			set { this.txtFile.Text = value; }
		}

		private void InitializeComponent()
		{
			this.txtFile = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.lblHint = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.txtFile.SetBounds(10, 15, 300, 21);
			this.btnBrowse.Text = "浏览...";
			this.btnBrowse.SetBounds(315, 14, 60, 23);
			this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
			this.lblHint.SetBounds(10, 45, 365, 60);
			this.lblHint.Text = HINT;
			this.btnOK.Text = "导入";
			this.btnOK.SetBounds(200, 115, 80, 25);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Text = "取消";
			this.btnCancel.SetBounds(295, 115, 80, 25);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.AddRange(new Control[] { this.txtFile, this.btnBrowse, this.lblHint, this.btnOK, this.btnCancel });
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(385, 150);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "导入考核子项";
			this.ResumeLayout(false);
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Excel文件(*.xls)|*.xls|所有文件 (*.*)|*.*";
			if (dlg.ShowDialog() == DialogResult.OK)
				this.txtFile.Text = dlg.FileName;
		}

		private void bi_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg, e.OperateInfo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// 第一张工作表的内容
		/// </summary>
		private DataView ReadSheet()
		{
			// The first entry returned by QueryTables is taken as the sheet to read. A workbook
			// with no tables throws at tables[0], and the catch in btnOK_Click reports that.
			IExcelAccess excel = DBAccessFactory.GetExcelAccess(this.txtFile.Text);
			DataView tables = excel.QueryTables();
			return excel.QueryDataView("select * from [" + tables[0]["TABLE_NAME"] + "]", "sheet");
		}

		/// <summary>
		/// A column missing from the sheet reads as an empty string instead of throwing. For
		/// example, a sheet without 备注 still imports, with empty descriptions.
		/// </summary>
		private static string Cell(DataRowView row, string column)
		{
			return row.DataView.Table.Columns[column] == null ? "" : row[column].ToString().Trim();
		}

		/// <summary>
		/// Builds a named parameter so that cell values reach the lookup queries as parameter
		/// values, not as part of the SQL text.
		/// </summary>
		private static IDataParameter Param(string name, string value)
		{
			IDataParameter param = DBAccessFactory.GetDBAccess().CreateParameter(0);
			param.ParameterName = name;
			param.Value = value;
			return param;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (this.txtFile.Text.Trim().Length == 0)
			{
				MessageBox.Show("请选择导入的Excel文件！", "提示");
				return;
			}
			try
			{
				DataView sheet = ReadSheet();
				PESubItemBI subitembi = salary.business.ABOFactory.BOFactory.GetPESubItemBI();
				subitembi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(bi_FireBusinessError);
				for (int i = 0; i < sheet.Count; i++)
				{
					DataView items = DBAccessFactory.GetDBAccess().QueryDataView("SELECT peitemid FROM t_peitem WHERE itemcode=@itemcode", new IDataParameter[] { Param("@itemcode", Cell(sheet[i], "项目代码")) }, "t_peitem");
					if (items == null || items.Count == 0)
						continue;
					DataView levels = DBAccessFactory.GetDBAccess().QueryDataView("SELECT pelevelid FROM t_pelevel WHERE pelevelname=@pelevelname", new IDataParameter[] { Param("@pelevelname", Cell(sheet[i], "级别名称")) }, "t_pelevel");
					// Cleared on every row so the key from the previous insert is not carried into
					// this one.
					subitembi.IDValue = null;
					subitembi.PEITEMID = items[0]["peitemid"].ToString();
					subitembi.PELEVELID = (levels != null && levels.Count > 0) ? levels[0]["pelevelid"].ToString() : "";
					subitembi.PESUBITEMNAME = Cell(sheet[i], "子项名称");
					subitembi.WEIGHTED = Cell(sheet[i], "权重");
					subitembi.DESCRIPTION = Cell(sheet[i], "备注");
					// A failed insert stops the import at that row with no success message. Rows
					// already inserted stay in place, and IsUpdated is already true if there were
					// any.
					if (!subitembi.Insert())
						return;
					_isupdated = true;
				}
				MessageBox.Show("导入成功！", "提示");
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "导入失败");
			}
		}
	}
}
