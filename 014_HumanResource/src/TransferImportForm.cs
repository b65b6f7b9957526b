/*
 * Imports transfer records from one sheet of an .xls workbook. The user picks a file and a sheet,
 * then maps each sheet column to a system column, and the mapped rows are inserted as transfer
 * headers and details. Picking a file fills the sheet list, and selecting a sheet runs InitValues.
 * InitValues builds the system-column choices in _dbFieldDV, the mapping grid in _importFieldDV
 * and the employee-number column list. btnOK_Click reads those views back to query the sheet,
 * renames columns to system names and resolves each row's employee. It then passes one DataView to
 * the header insert and, only if that succeeds, to the detail insert.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;

using rennenex.windows.ui;
using rennenex.windows.ui.janus;

using static humanresource.business.ABusinessFactory ;
using humanresource.business.bi;
using rennenex.db;

namespace HumanResource 
{
	/// <summary>
	/// Summary description for TransferImportForm.
	/// </summary>
	public class TransferImportForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Panel panel1;
		private rennenex.windows.ui.janus.JanusDataGrid dgMain;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cmbTable;
		private System.Windows.Forms.ComboBox cmbWorkno;
		private System.Windows.Forms.TextBox txtReportPath;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Business objects for transfer headers and details; the form subscribes to their error
		/// events in TransferImportForm_Load.
		/// </summary>
		private Transfer1BI _transfer1bi = new humanresource.business.bo.transfer1BO();
		private Transfer1DetailBI _transfer1detailbi = new humanresource.business.bo.transfer1detailBO();
		private EmployeeBI _employeeBI = BusinessFactory.EmployeeBI ;

		/// <summary>
		/// Mapping rows shown in dgMain: column 0 is the sheet column header, column 1 the chosen
		/// system column name, or empty when unmapped.
		/// </summary>
		private System.Data.DataView _importFieldDV = null;
		/// <summary>
		/// Choice list for the mapping column: a blank entry, then transfer columns, then transfer
		/// detail columns, each as Chinese name and English name.
		/// </summary>
		private System.Data.DataView _dbFieldDV = null;
		//取得员工信息的列名称
		private System.Data.DataTable _dtEmployeeColumn = null;

		public TransferImportForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose call releases the designer container; finalizer calls go
			// straight to the base class.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.dgMain = new rennenex.windows.ui.janus.JanusDataGrid();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtReportPath = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.cmbWorkno = new System.Windows.Forms.ComboBox();
			this.cmbTable = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgMain
			// 
			this.dgMain.AlternatingColors = true;
			this.dgMain.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(237)), ((System.Byte)(242)), ((System.Byte)(250)));
			this.dgMain.BackColor = System.Drawing.Color.GhostWhite;
			this.dgMain.BorderStyle = Janus.Windows.GridEX.BorderStyle.FixedSingle;
			this.dgMain.CardColumnHeaderFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
			this.dgMain.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dgMain.Cursor = System.Windows.Forms.Cursors.Default;
			this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgMain.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dgMain.FilterText = "";
			this.dgMain.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgMain.GridLineColor = System.Drawing.Color.MidnightBlue;
			this.dgMain.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Gainsboro;
			this.dgMain.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.Gainsboro;
			this.dgMain.GroupByBoxInfoText = "把列拖拽到这里进行分组(支持多列)";
			this.dgMain.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.dgMain.HeaderFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
			this.dgMain.HeaderFormatStyle.Font = new System.Drawing.Font("Tahoma", 8F);
			this.dgMain.HeaderFormatStyle.ForeColor = System.Drawing.Color.Black;
			this.dgMain.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgMain.IsShowOrder = false;
			this.dgMain.Location = new System.Drawing.Point(0, 72);
			this.dgMain.ModuleName = "";
			this.dgMain.Name = "dgMain";
			this.dgMain.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.AfterCurrentRow;
			this.dgMain.RecordNavigator = true;
			this.dgMain.RecordNavigatorText = "记录:|到";
			this.dgMain.ReportFooter = "";
			this.dgMain.ReportHeader = "";
			this.dgMain.ReportModuleName = "";
			this.dgMain.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgMain.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.dgMain.Size = new System.Drawing.Size(498, 295);
			this.dgMain.TabIndex = 0;
			this.dgMain.ThemedAreas = Janus.Windows.GridEX.ThemedArea.None;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnOK.Location = new System.Drawing.Point(320, 8);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "导入(&I)";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(402, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "取消(&C)";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 367);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(498, 40);
			this.panel1.TabIndex = 3;
			// 
			// txtReportPath
			// 
			this.txtReportPath.Location = new System.Drawing.Point(88, 8);
			this.txtReportPath.Name = "txtReportPath";
			this.txtReportPath.ReadOnly = true;
			this.txtReportPath.Size = new System.Drawing.Size(328, 21);
			this.txtReportPath.TabIndex = 7;
			this.txtReportPath.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 23);
			this.label1.TabIndex = 6;
			this.label1.Text = "报表路径：";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.cmbWorkno);
			this.panel2.Controls.Add(this.cmbTable);
			this.panel2.Controls.Add(this.label4);
			this.panel2.Controls.Add(this.btnBrowse);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.txtReportPath);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(498, 72);
			this.panel2.TabIndex = 4;
			// 
			// cmbWorkno
			// 
			this.cmbWorkno.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbWorkno.Location = new System.Drawing.Point(352, 40);
			this.cmbWorkno.Name = "cmbWorkno";
			this.cmbWorkno.Size = new System.Drawing.Size(128, 20);
			this.cmbWorkno.TabIndex = 15;
			// 
			// cmbTable
			// 
			this.cmbTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTable.Location = new System.Drawing.Point(88, 40);
			this.cmbTable.Name = "cmbTable";
			this.cmbTable.Size = new System.Drawing.Size(128, 20);
			this.cmbTable.TabIndex = 14;
			this.cmbTable.SelectedIndexChanged += new System.EventHandler(this.cmbTable_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 40);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 23);
			this.label4.TabIndex = 13;
			this.label4.Text = "表单名称：";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(416, 8);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(64, 23);
			this.btnBrowse.TabIndex = 12;
			this.btnBrowse.Text = "浏览...";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(264, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 23);
			this.label2.TabIndex = 8;
			this.label2.Text = "工号对应列：";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.ForeColor = System.Drawing.Color.Red;
			this.label3.Location = new System.Drawing.Point(40, 15);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(248, 16);
			this.label3.TabIndex = 3;
			this.label3.Text = "异动项目值必须和系统中的异动项目值对应";
			// 
			// TransferImportForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(498, 407);
			this.Controls.Add(this.dgMain);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MinimizeBox = false;
			this.Name = "TransferImportForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Excel报表导入";
			this.Load += new System.EventHandler(this.TransferImportForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region private method Count=3 AO Level=低<20
		/// <summary>
		/// 初始化数据界面
		/// </summary>
		private void InitDataGrid()
		{
			// Rebuilt on every call, so picking another sheet discards the previous mappings.
			System.Data.DataTable dt = new System.Data.DataTable("EmployeeImporter");
			dt.Columns.Add("导入的Excel属性");
			dt.Columns.Add("对应的系统属性");
			
			_importFieldDV = dt.DefaultView ;

			dgMain.DataSource = _importFieldDV;
			dgMain.RetrieveStructure();
			// Keeps the sheet header column read-only in practice, so only the mapping column can
			// be chosen.
			dgMain.RootTable.Columns["导入的Excel属性"].Selectable = false ;
		}

		/// <summary>
		/// 初始化
		/// </summary>
		private void InitValues()
		{
			try
			{
				System.Data.DataTable dt = new System.Data.DataTable("SystemColumns");
				dt.Columns.Add("中文名");
				dt.Columns.Add("英文名");

				System.Data.DataView dvItem;
				System.Data.DataRowView row = null;
				// 取得员工信息的列名
				System.Data.DataView dvEmployee = _employeeBI.QueryAllColumnByCondition("1=2");
				System.Data.DataView dvDataDefine = new System.Data.DataView();
				int ilenth = 0;
				if (dvEmployee != null) 
				{
					_dtEmployeeColumn = new System.Data.DataTable("EmployeeColumns");
					_dtEmployeeColumn.Columns.Add("中文列名");
					_dtEmployeeColumn.Columns.Add("英文列名");

					dvDataDefine = _dtEmployeeColumn.DefaultView;
				
					for (int i = 0; i < dvEmployee.Table.Columns.Count; i++) 
					{
						// employeeid is excluded, so an itemtype cell can never resolve to it in
						// btnOK_Click.
						if (dvEmployee.Table.Columns[i].ColumnName != "employeeid") 
						{
							System.Data.DataRow newRow1 = _dtEmployeeColumn.NewRow();
							newRow1["中文列名"] = dvEmployee.Table.Columns[i].Caption;
							newRow1["英文列名"] = dvEmployee.Table.Columns[i].ColumnName;
							newRow1.EndEdit();
							_dtEmployeeColumn.Rows.Add(newRow1);
						}
					}
				}

				_dbFieldDV = dt.DefaultView;

				// The blank first entry lets a sheet column be left unmapped; btnOK_Click skips
				// any mapping whose second value is empty.
				row =  _dbFieldDV.AddNew();
				row[0] = "";
				row[1] = "";
				row.EndEdit();

				// 绑定系统异动列
				ilenth = Transfer1EnColumn.Columns.Length;
				for (int i = 0; i < ilenth; i++) 
				{
					// transferid is kept out of the choices; btnOK_Click adds that column to the
					// result itself.
					if (Transfer1EnColumn.Columns[i].Equals("transferid"))
						continue;
					row =  _dbFieldDV.AddNew();
					row[0] = Transfer1CnColumn.Columns[i];
					row[1] = Transfer1EnColumn.Columns[i];
					row.EndEdit();
				}
				// 取得异动明细表的列
				
				try
				{
					dvItem = rennenex.db.DBAccessFactory.GetDBAccess().QueryFieldDataView("t_transfer1detail");
					// Detail columns are offered only when the field query for t_transfer1detail
					// returns at least one row. Any failure is swallowed, so the list then holds
					// only the blank entry and the transfer columns.
					if (dvItem != null && dvItem.Count > 0) 
					{
						// The loop starts at 1, so entry 0 of the detail column arrays is never
						// offered, and 异动编号 is skipped as well.
						for (int i = 1; i < Transfer1DetailCnColumn.Columns.Length; i++) 
						{
							if (Transfer1DetailCnColumn.Columns[i].Equals("异动编号"))
								continue;
							row =  _dbFieldDV.AddNew();
							row[0] = Transfer1DetailCnColumn.Columns[i];
							row[1] = Transfer1DetailEnColumn.Columns[i];
							row.EndEdit();
						}
					}
				}
				catch {}

				// 取得工号对应的列
				try 
				{
					// Reads the selected sheet's columns, which become the choices for the
					// employee-number column.
					rennenex.report.IExcelAccess exceldata = rennenex.db.DBAccessFactory.GetExcelAccess(txtReportPath.Text);
					dvItem = exceldata.QueryFieldDataView(cmbTable.Text);
					cmbWorkno.DisplayMember = "ColumnName";
					cmbWorkno.ValueMember = "ColumnName";
					cmbWorkno.DataSource = dvItem;
				}
				catch(System.Exception exp)
				{
					// Returning here leaves the grid built for the previously selected sheet in
					// place.
					System.Windows.Forms.MessageBox.Show(exp.Message, "取得Excel表单定义失败");
					return ;
				}
				if (dvItem == null) 
				{
					// A null column list closes the whole dialog rather than showing an empty
					// grid.
					this.Close();
					return ;
				}

				// 初始化界面
				InitDataGrid();
				// The mapping column draws its choices from _dbFieldDV, so the values compared in
				// btnOK_Click are English names such as itemtype.
				dgMain.AddDropDown("对应的系统属性", 
					_dbFieldDV, "英文名", "中文名", "对应的系统属性");

				for (int i=0;i<dvItem.Count;i++)
				{
					row = _importFieldDV.AddNew();
					row[0] = dvItem[i]["ColumnName"];
					row[1] = dvItem[i]["ColumnName"];
					// A system column is preselected only when its Chinese name equals the sheet
					// header exactly. Quotes are doubled for the filter syntax: header a'b becomes
					// the filter 中文名='a''b'. Headers with no match start unmapped.
					System.Data.DataRow[] selRows = _dbFieldDV.Table.Select("中文名='"+dvItem[i]["ColumnName"].ToString().Replace("'", "''")+"'");
					if (selRows.Length > 0)
						row[1] = selRows[0][1];
					else
						row[1] = "";
					row.EndEdit();
				}
			}
			catch(System.Exception exp)
			{
				System.Windows.Forms.MessageBox.Show(exp.Message, "错误",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);  
			}
		}

		/// <summary>
		/// 取得报表路径
		/// </summary>
		/// <returns>报表文件路径</returns>
		private string GetReportPath()
		{
			// Returns the chosen file path, or null when the user cancels or the dialog throws;
			// btnBrowse_Click treats both the same.
			try
			{
				// 选择文件路径
				System.Windows.Forms.OpenFileDialog dlgOpen = new System.Windows.Forms.OpenFileDialog();

				dlgOpen.Title = "选择需要导入的Excel报表文件";
				dlgOpen.Filter = "Excel文件(*.xls)|*.xls";

				dlgOpen.RestoreDirectory = true;
				dlgOpen.Multiselect = false;
				dlgOpen.RestoreDirectory = true;
				dlgOpen.CheckFileExists = true;
				dlgOpen.CheckPathExists = true;

				if (dlgOpen.ShowDialog() == System.Windows.Forms.DialogResult.OK) 
				{
					return dlgOpen.FileName;
				}
				else 
				{
					return null;
				}
			}
			catch(System.Exception exp)
			{
				System.Windows.Forms.MessageBox.Show( exp.Message, "提示",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				return null;
			}
		}
		#endregion

		#region event Count=5 AO Level=低<20
		private void TransferImportForm_Load(object sender, System.EventArgs e)
		{
			// Errors raised inside the two InsertRows calls in btnOK_Click reach the user only
			// through this subscription.
			_transfer1bi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(bi_FireBusinessError);
			_transfer1detailbi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(bi_FireBusinessError);
		}

		private void bi_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg, e.OperateInfo);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try 
			{
				int i;
				bool b;
				System.Data.DataView dvResult;
				try
				{
					// The employee-number column is required because every imported row is matched
					// to an employee through it.
					if (cmbWorkno.Text.Trim().Length == 0)
					{
						MessageBox.Show("请在对应的系统列中选中员工工号和帐号对应列！", "导入失败");
						return;
					}
					// 1: 判断是否已经选中导入的字段中有异动类型
					System.Data.DataView dvImport = (System.Data.DataView)dgMain.DataSource;
					b = false;
					for (i = 0; i < dvImport.Table.Rows.Count; i++)
					{
						// Checks the raw table rows for a mapping to itemtype; the per-row lookup
						// further down reads that column by name and needs it.
						if (dvImport.Table.Rows[i][1].ToString() == "itemtype")
						{
							b = true;
							break;
						}
					}
					if (!b)
					{
						MessageBox.Show("请在对应的系统列中选中异动项目对应列！", "导入失败");
						return;
					}
					rennenex.report.IExcelAccess exceldata = 
						rennenex.db.DBAccessFactory.GetExcelAccess(txtReportPath.Text);

					// Builds the query from the current mappings. With employee-number column 工号,
					// mapped columns A and B and sheet S, it reads select [工号],[A],[B] from [S].
					string sql = "select [" + cmbWorkno.Text + "]";
					for (i = 0; i < _importFieldDV.Count; i++)
					{
						if (_importFieldDV[i][1].ToString().Length != 0)
						{
							sql += ",[" + _importFieldDV[i][0].ToString() + "]";
						}
					}
					sql = sql + " from [" + cmbTable.Text + "]";
					dvResult = exceldata.QueryDataView(sql, "导入信息");

					for (i = 0; i < _importFieldDV.Count; i++)
					{
						if (_importFieldDV[i][1].ToString().Length != 0)
						{
							string o = _importFieldDV[i][0].ToString();
							string n = _importFieldDV[i][1].ToString();
							// Renames each mapped sheet column to its system name, so the insert
							// calls and the lookups below find columns such as itemtype by name.
							dvResult.Table.Columns[o].ColumnName = n;
						}
					}
				}
				catch(System.Exception exp)
				{
					MessageBox.Show(exp.Message, "导入失败");
					return;
				}
				// 添加异动信息中增加的部分
				dvResult.Table.Columns.Add("transferid");
				dvResult.Table.Columns.Add("employeeid");
				dvResult.Table.Columns.Add("transferdetailid");
				dvResult.Table.Columns.Add("itemenname");
				// 导入后排序
				dvResult.Sort = "[" + cmbWorkno.Text + "]";

				// 取得对应的数据
				EmployeeBI bi = BusinessFactory.EmployeeBI;
				// Walks backward because DataView.Delete removes the row from the view. Later
				// indices shift down, but the lower ones still to be visited keep their places.
				for (i = dvResult.Count - 1; i >= 0; i--)
				{
					for (int j = 0 ; j < _dtEmployeeColumn.Rows.Count; j ++)
					{
						// An itemtype cell equal to an employee column's caption records that
						// column's ColumnName in itemenname; unmatched cells leave it empty.
						if (dvResult[i]["itemtype"].ToString() == _dtEmployeeColumn.Rows[j][0].ToString())
						{
							dvResult[i]["itemenname"] = _dtEmployeeColumn.Rows[j][1].ToString();
						}
					}

					// Rows with no employee number, or whose number finds no employee, are dropped
					// and never reach the inserts.
					if (dvResult[i][cmbWorkno.Text].ToString().Length == 0)
					{
						dvResult.Delete(i);
						continue;
					}
					bi.EMPLOYEENO = dvResult[i][cmbWorkno.Text].ToString();
					if (bi.RetrieveByEmployeeNo() == false)
					{
						dvResult.Delete(i);
						continue;
					}
					dvResult[i]["employeeid"] = bi.IDValue;
				}


				b = false ;
				// The details are inserted only after the header insert reports success, and both
				// receive the same view.
				b = _transfer1bi.InsertRows(dvResult) ;

				if (b == true) 
				{
					dvResult.Table.Columns["transferid"].ColumnName = "transferid";
					// The prompt appears only when the detail insert succeeds. Answering Yes sets
					// DialogResult, which closes the modal form; otherwise the form stays open.
					if (_transfer1detailbi.InsertRows(dvResult) &&
						MessageBox.Show("导入成功,是否关闭?","导入数据",
						MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						this.DialogResult = DialogResult.OK;
					}
				}
			}
			catch(System.Exception exp)
			{
				System.Windows.Forms.MessageBox.Show( exp.Message, "错误",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);  
			}
		}

		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			string path = GetReportPath();
			if (path != null && path.Length != 0)
			{
				txtReportPath.Text = path;
				// Opens the workbook, validates it, and lists its sheet names from column 2 of the
				// QueryTables result.
				if (System.IO.File.Exists(path))
				{
					// 选择报表中的sheet
					rennenex.report.IExcelAccess exceldata = rennenex.db.DBAccessFactory.GetExcelAccess(txtReportPath.Text);
				
					// 判断Excel是否允许连接
					exceldata.ValidateExcelFile(path);

					System.Data.DataView dvTables = exceldata.QueryTables();

					// Clearing resets SelectedIndex to -1, so setting it to 0 below always raises
					// SelectedIndexChanged and runs InitValues for the first sheet.
					cmbTable.Items.Clear();

					foreach (System.Data.DataRow row in dvTables.Table.Rows)
					{
						cmbTable.Items.Add(row[2].ToString().Trim());
					}
					if (cmbTable.Items.Count > 0)
						cmbTable.SelectedIndex = 0 ;
					// cmbWorkno is data-bound inside InitValues, which has already run by this
					// point through the event above.
					if (cmbWorkno.Items.Count > 0)
						cmbWorkno.SelectedIndex = 0 ;
				}
			}
		}

		/// <summary>
		/// Any sheet change rebuilds the system choices, the employee-number list and the mapping
		/// grid from scratch.
		/// </summary>
		private void cmbTable_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try 
			{
				InitValues();
			}
			catch(System.Exception exp)
			{
				System.Windows.Forms.MessageBox.Show( exp.Message, "错误",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);  
			}
		}
		#endregion
	}
}
