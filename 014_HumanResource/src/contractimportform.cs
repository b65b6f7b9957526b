/*
 * Imports contract rows from a worksheet of an .xls file into the contract tables. Browsing for a
 * file fills cmbTable with the workbook's sheets. Choosing a sheet runs InitValues, which builds
 * the list of system fields, fills cmbWorkno with the sheet's columns and builds a grid that maps
 * each sheet column to a system field. On import, btnOK_Click selects the mapped columns and
 * renames them to their system names. It then turns employee numbers into employee ids, drops rows
 * it cannot match, and inserts through the contract BI and then the custom-column BI. The steps
 * must run in that order: file, then sheet, then import.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using rennenex.db;
using rennenex.report;
using rennenex.business;
using rennenex.business.common;
using humanresource.business;
using ABusinessFactory = humanresource.business.ABusinessFactory;
using humanresource.business.bi;
using humanresource.business.bo;

namespace HumanResource
{
	/// <summary>
	/// ContractImportForm 的摘要说明。
	/// </summary>
	public class ContractImportForm : System.Windows.Forms.Form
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
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Shared contract business object; its FireBusinessError is subscribed in
        /// ContractImportForm_Load, and btnOK_Click inserts the imported rows through it.
        /// </summary>
        ContractBI _contractbi = ABusinessFactory.BusinessFactory.ContractBI;
		/// <summary>
		/// 为员工自定义列设计的BO
		/// </summary>
		private CustomerColumnBI _custBI = new ContractCustomerColumnBO();
		/// <summary>
		/// Mapping rows: column 0 is the sheet's column name, and column 1 is the chosen system
		/// English name, where an empty string means the column is not imported.
		/// </summary>
		private DataView _importFieldDV = null;
		/// <summary>
		/// Choices for the mapping dropdown: column 0 is the Chinese display name, column 1 the
		/// English name stored in the mapping.
		/// </summary>
		private DataView _dbFieldDV = null;
		public ContractImportForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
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
			this.dgMain.BorderStyle = Janus.Windows.GridEX.BorderStyle.Sunken;
			this.dgMain.CardColumnHeaderFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
			this.dgMain.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dgMain.Cursor = System.Windows.Forms.Cursors.Default;
			this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgMain.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dgMain.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgMain.GridLineColor = System.Drawing.Color.FromArgb(((System.Byte)(206)), ((System.Byte)(205)), ((System.Byte)(187)));
			this.dgMain.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(238)), ((System.Byte)(238)));
			this.dgMain.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(238)), ((System.Byte)(238)));
			this.dgMain.GroupByBoxInfoText = "把列拖拽到这里进行分组(支持多列)";
			this.dgMain.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.dgMain.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(241)), ((System.Byte)(242)), ((System.Byte)(240)));
			this.dgMain.HeaderFormatStyle.Font = new System.Drawing.Font("Tahoma", 8F);
			this.dgMain.HeaderFormatStyle.ForeColor = System.Drawing.Color.Black;
			this.dgMain.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgMain.IsShowOrder = false;
			this.dgMain.Location = new System.Drawing.Point(0, 72);
			this.dgMain.Name = "dgMain";
			this.dgMain.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
			this.dgMain.RecordNavigator = true;
			this.dgMain.RecordNavigatorText = "记录:|到";
			this.dgMain.ReportFooter = "";
			this.dgMain.ReportHeader = "";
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
			// ContractImportForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(498, 407);
			this.Controls.Add(this.dgMain);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MinimizeBox = false;
			this.Name = "ContractImportForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Excel报表导入";
			this.Load += new System.EventHandler(this.ContractImportForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Builds a new mapping table on each call, so choosing another sheet discards the previous
		/// mapping; the sheet-column cell is made unselectable so only the system field can be
		/// edited.
		/// </summary>
		private void InitDataGrid()
		{
			DataTable dt = new DataTable("EmployeeImporter");
			dt.Columns.Add(new DataColumn("导入的Excel属性"));
			dt.Columns.Add(new DataColumn("对应的系统属性"));
			_importFieldDV = dt.DefaultView;
			dgMain.DataSource = _importFieldDV;
			dgMain.RetrieveStructure();
			dgMain.RootTable.Columns["导入的Excel属性"].Selectable = false;
		}

		/// <summary>
		/// 初始化数据
		/// </summary>
		private void InitValues()
		{
		    try
			{
				DataTable dt = new DataTable("SystemColumns");
				dt.Columns.Add(new DataColumn("中文名"));
				dt.Columns.Add(new DataColumn("英文名"));
				_dbFieldDV = dt.DefaultView;

				// An empty first entry lets the user map a column to nothing, which excludes it
				// from the import.
				DataRowView drv = _dbFieldDV.AddNew();
				drv[0] = "";
				drv[1] = "";
				drv.EndEdit();

                // ContractEnColumn and ContractCnColumn are read as parallel arrays with the same
                // index; contractid and employeeid are skipped because btnOK_Click fills them
                // itself.
                int len = ContractEnColumn.Columns.Length;
				for(int i=0;i<len;i++)
				{
					if ( ContractEnColumn.Columns[i].Equals("contractid") || ContractEnColumn.Columns[i].Equals("employeeid") )
						continue;
		    		drv = _dbFieldDV.AddNew();
		    		drv[0] = ContractCnColumn.Columns[i];
		    		drv[1] = ContractEnColumn.Columns[i];
		    		drv.EndEdit();
				}

                DataView dvCust;
                try
                {
                    dvCust = DBAccessFactory.GetDBAccess().QueryFieldDataView("t_customercolumn_contract");
                    if(dvCust != null && dvCust.Count>0)
                    {
                        // Starts at index 1, so row 0 of the custom-column field list is not
                        // offered; custom columns use their own name as both display and stored
                        // value.
                        for(int i=1;i<dvCust.Count;i++)
                        {
                            drv=_dbFieldDV.AddNew();
                            drv[0] = dvCust[i]["ColumnName"];
                            drv[1] = dvCust[i]["ColumnName"];
                            drv.EndEdit();
                        }
                    }
                }catch{}

                try
                {
                    // The sheet's column list feeds both cmbWorkno and the mapping rows below; if
                    // it cannot be read, the message is shown and the grid is left unchanged.
                    IExcelAccess excelAccess = DBAccessFactory.GetExcelAccess(txtReportPath.Text);
					dvCust = excelAccess.QueryFieldDataView(cmbTable.Text);
					cmbWorkno.DisplayMember = "ColumnName";
					cmbWorkno.ValueMember = "ColumnName";
					cmbWorkno.DataSource = dvCust;
			    }
			    catch(Exception ex)
			    {
				    MessageBox.Show(ex.Message, "取得Excel表单定义失败");
				    return;
			    }				
			
                if(dvCust == null)
                {
                    this.Close();
                    return;
                }
                InitDataGrid();
                dgMain.AddDropDown("对应的系统属性", _dbFieldDV, "英文名", "中文名", "对应的系统属性");
                for(int i=0;i<dvCust.Count;i++)
                {
                    drv = _importFieldDV.AddNew();
                    drv[0] = dvCust[i]["ColumnName"];
                    // Pre-selects a system field whose Chinese name equals the sheet header;
                    // single quotes are doubled for the Select filter, e.g. header O'Neil becomes
                    // the filter 中文名='O''Neil'. Without a match the mapping stays empty.
                    DataRow[] rows = _dbFieldDV.Table.Select("中文名='"+dvCust[i]["ColumnName"].ToString().Replace("'","''")+"'");
                    if(rows.Length>0)
                        drv[1] = rows[0][1];
                    else
                        drv[1] = "";
                    drv.EndEdit();
	            }
		    }
		    catch(Exception ex)
		    {
			    MessageBox.Show(ex.Message, "错误",System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
		    }
		}

		/// <summary>
		/// 获取报表文件名称
		/// </summary>
		private string GetReportPath()
		{
			try
			{
				OpenFileDialog dlg=new OpenFileDialog();
				dlg.Title="选择需要导入的Excel报表文件";
				dlg.Filter="Excel文件(*.xls)|*.xls";
				dlg.RestoreDirectory=true;
				dlg.Multiselect=false;
				dlg.RestoreDirectory=true;
				dlg.CheckFileExists=true;
				dlg.CheckPathExists=true;
				if(dlg.ShowDialog()==DialogResult.OK)
				{
					return dlg.FileName;
				}
				else
				{
					return null;
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message,"提示",System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				return null;
			}
		}

		private void ContractImportForm_Load(object sender, System.EventArgs e)
		{
			_contractbi.FireBusinessError +=new BusinessErrorEventHandler(bi_FireBusinessError);
		}

		/// <summary>
		/// Business 内部错误通知
		/// </summary>
		private void bi_FireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg,e.OperateInfo);   
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{			
			try
			{
				DataView dv;
                try
                {
                    // An employee-number column is required, because each row is matched to an
                    // employee through it.
                    if(cmbWorkno.Text.Trim().Length==0)
                    {
                        MessageBox.Show("请在对应的系统列中选中员工工号和帐号对应列！","导入失败");
                        return;
                    }
				    IExcelAccess excelAccess = DBAccessFactory.GetExcelAccess(txtReportPath.Text);
				    // Example: work-number column 工号, mapped columns A and B, sheet Sheet1$ give
				    // "select [工号],[A],[B] from [Sheet1$]".
				    string sql = "select ["+cmbWorkno.Text+"]";
				    for(int i=0;i<_importFieldDV.Count;i++)
				    {
                        if(_importFieldDV[i][1].ToString().Length!=0)
                        {
                            sql=sql+",["+_importFieldDV[i][0].ToString()+"]";
                        }
				    }
				    sql=sql+" from ["+cmbTable.Text+"]";
					dv = excelAccess.QueryDataView(sql,"导入信息");

                    // Renames each mapped sheet column to its system English name, so the view
                    // handed to the business objects carries database column names.
                    for(int i=0;i<_importFieldDV.Count;i++)
                    {
                        if(_importFieldDV[i][1].ToString().Length!=0)
                        {
					        string sourceCol = _importFieldDV[i][0].ToString();
					        string destCol = _importFieldDV[i][1].ToString();
					        dv.Table.Columns[sourceCol].ColumnName = destCol;
                        }
				    }
                }
			    catch(Exception ex)
			    {
				    MessageBox.Show(ex.Message, "导入失败");
				    return;
			    }
                
				// contractid is added empty; employeeid is filled in the loop below.
				dv.Table.Columns.Add("contractid");
                dv.Table.Columns.Add("employeeid");
                dv.Sort=cmbWorkno.Text;
                EmployeeBI employeebi = ABusinessFactory.BusinessFactory.EmployeeBI;
                // Runs backwards because Delete(i) removes the row from the view and shifts later
                // indexes. Rows with an empty employee number, or a number RetrieveByEmployeeNo
                // cannot find, are dropped; matched rows get the employee's IDValue.
                for(int i=dv.Count-1;i>=0;i--)
                {
                    if(dv[i][cmbWorkno.Text].ToString().Length==0)
                        dv.Delete(i);
                    else
                    {
                        ((DefaultEmployeeBI)employeebi).EMPLOYEENO = dv[i][cmbWorkno.Text].ToString();
                        if(employeebi.RetrieveByEmployeeNo())
                            dv[i]["employeeid"] = employeebi.IDValue;
                        else
                            dv.Delete(i);
                    }
                }
                bool bRet = false;
                // The custom-column rows are inserted only after the contract insert succeeds,
                // using the same view with contractid renamed to customercolumn_contractid.
                bRet = _contractbi.InsertRows(dv);
                if(bRet)
                {
                    dv.Table.Columns["contractid"].ColumnName = "customercolumn_contractid";
                    _custBI.InsertRows(dv);
                    if (MessageBox.Show("导入成功,是否关闭?","导入数据",System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.Yes)
			        {
				        // Setting DialogResult closes the modal form; answering No keeps it open
				        // for another import.
				        this.DialogResult = DialogResult.OK;
			        }
                }
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "错误",System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// The path is taken only if the file exists; the third column of each QueryTables row
		/// holds a sheet name.
		/// </summary>
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			string file = GetReportPath();
			if(file != null && file.Length>0)
			{
				txtReportPath.Text = file;
				if(System.IO.File.Exists(file))
				{
					IExcelAccess excelAccess = DBAccessFactory.GetExcelAccess(txtReportPath.Text);
					excelAccess.ValidateExcelFile(file);
					DataView dv = excelAccess.QueryTables();
					cmbTable.Items.Clear();
					foreach(System.Data.DataRow dr in dv.Table.Rows)
					{
						cmbTable.Items.Add(dr[2].ToString().Trim());
					}
					// Setting the index fires cmbTable_SelectedIndexChanged, which rebinds
					// cmbWorkno. Only then can cmbWorkno.SelectedIndex be set. Skipped if the
					// workbook lists no tables.
					if(cmbTable.Items.Count>0)
						cmbTable.SelectedIndex=0;
					if(cmbWorkno.Items.Count>0)
						cmbWorkno.SelectedIndex=0;
				}
			}
		}

		/// <summary>
		/// Any exception from InitValues is shown rather than propagated out of the combo box
		/// event.
		/// </summary>
		private void cmbTable_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				InitValues();
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message, "错误",System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}			
		}
	}
}
