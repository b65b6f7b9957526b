/*
 * Imports employee records from a sheet of an Excel file into the employee tables. Browsing for an
 * .xls file fills the sheet list, and choosing a sheet builds a mapping grid that pairs each Excel
 * column with a system field picked from a dropdown. On import, the mapped columns are read and
 * renamed to their system field names. Department names are then turned into department ids,
 * creating missing departments as needed, and birthplace, birthday or sex can be filled from the
 * parsed ID card number. Finally the employee rows and custom-column rows are inserted. The
 * mapping grid, the field list and the checked department tree node are shared state, read by
 * every step.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections;

using Janus.Windows.GridEX;

using rennenex.db;
using rennenex.util.system;
using rennenex.privilege;
using rennenex.windows.ui;
using rennenex.windows.ui.janus;
using rennenex.business;
using rennenex.business.bi;
using rennenex.business.util;
using rennenex.report;

using humanresource.business;
using humanresource.business.bi;
using HumanResource.common;
using HumanResource.employee;


namespace HumanResource
{
	/// <summary>
	/// EmployeeImportForm 的摘要说明。
	/// </summary>
	public class EmployeeImportForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnImportInsert;
		private System.Windows.Forms.Panel panel1;
		private PrivilegeDeptTreeView tvDept;
		private System.Windows.Forms.ComboBox cmbTableName;
		private System.Windows.Forms.Label label1;
		private DataView _deptDV;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Splitter splitter1;
		private rennenex.windows.ui.janus.JanusDataGrid dgMain;
		/// <summary>
		/// One row per Excel column: the Excel header, the chosen system field key (empty means the
		/// column is not imported), and a hidden data type.
		/// </summary>
		private DataView _importFieldDV=null;
		/// <summary>
		/// Source of the mapping dropdown: Chinese label and English key for each system field. The
		/// first row is blank so a mapping can be cleared.
		/// </summary>
		private DataView _dbFieldDV=null;
		private rennenex.business.bi.DepartmentBI _departmentBI=humanresource.business.ABusinessFactory.BusinessFactory.DepartmentBI;
		private ParentDeptsBI _parentdeptsBI=rennenex.business.ABusinessFactory.BusinessFactory.CreateParentDeptsBI();
		private IDCardParserBI _idcardparserBI = humanresource.business.ABusinessFactory.BusinessFactory.IDCardParserBI;
		private EmployeeBI _employeeBI = humanresource.business.ABusinessFactory.BusinessFactory.EmployeeBI;
		private CustomerColumnBI _custBI=humanresource.business.ABusinessFactory.BusinessFactory.CreateEmployeeCustomerColumnBI();
		private humanresource.business.bi.PrivilegeBI _privilegebi = humanresource.business.ABusinessFactory.BusinessFactory.CreatePrivilegeBI();
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chbAutoBirthday;
        private System.Windows.Forms.CheckBox chbAutoDept;
		private string dbtablename = string.Empty;
		private System.Windows.Forms.CheckBox chbAutoBirthPlace;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.CheckBox chbSex;
		private System.Windows.Forms.Button btnConfigColumn;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.TextBox txtReportPath;
		private System.Windows.Forms.Button btnExcelStyle;
		private System.Windows.Forms.CheckBox chbMultidept;
		/// <summary>
		/// Set to true only after the employee insert reports success; exposed through IsImported.
		/// </summary>
		private bool bImported=false;

		public EmployeeImportForm()
		{
			// Windows 窗体设计器支持所必需的
			InitializeComponent();
			// Business errors raised by these three objects are shown to the user through
			// OnFireBusinessError instead of being thrown.
			_departmentBI.FireBusinessError+=new BusinessErrorEventHandler(OnFireBusinessError);
			_employeeBI.FireBusinessError+=new BusinessErrorEventHandler(OnFireBusinessError);
			_custBI.FireBusinessError+=new BusinessErrorEventHandler(OnFireBusinessError);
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
			this.components = new System.ComponentModel.Container();
			this.btnImportInsert = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tvDept = new HumanResource.common.PrivilegeDeptTreeView(this.components);
			this.cmbTableName = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnExcelStyle = new System.Windows.Forms.Button();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.txtReportPath = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnConfigColumn = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chbMultidept = new System.Windows.Forms.CheckBox();
			this.chbSex = new System.Windows.Forms.CheckBox();
			this.chbAutoBirthday = new System.Windows.Forms.CheckBox();
			this.chbAutoBirthPlace = new System.Windows.Forms.CheckBox();
			this.chbAutoDept = new System.Windows.Forms.CheckBox();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.dgMain = new rennenex.windows.ui.janus.JanusDataGrid();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
			this.SuspendLayout();
			// 
			// btnImportInsert
			// 
			this.btnImportInsert.BackColor = System.Drawing.SystemColors.Control;
			this.btnImportInsert.Location = new System.Drawing.Point(280, 48);
			this.btnImportInsert.Name = "btnImportInsert";
			this.btnImportInsert.Size = new System.Drawing.Size(72, 23);
			this.btnImportInsert.TabIndex = 14;
			this.btnImportInsert.Text = "导入";
			this.btnImportInsert.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.tvDept);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(224, 559);
			this.panel1.TabIndex = 15;
			// 
			// tvDept
			// 
			this.tvDept.AccessFieldName = null;
			this.tvDept.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tvDept.CheckBoxes = true;
			this.tvDept.DataSource = null;
			this.tvDept.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvDept.HasSetRootID = false;
			this.tvDept.HideSelection = false;
			this.tvDept.IDFieldName = "deptid";
			this.tvDept.IsChecking = false;
			this.tvDept.IsInitializing = false;
			this.tvDept.Location = new System.Drawing.Point(0, 0);
			this.tvDept.Name = "tvDept";
			this.tvDept.OrderFieldName = "ordernumber";
			this.tvDept.ParentFieldName = "parentdeptid";
			this.tvDept.RoleID = null;
			this.tvDept.RootID = "1";
			this.tvDept.RootImageIndex = 0;
			this.tvDept.SelectedID = null;
			this.tvDept.SelectedImageIndex = 2;
			this.tvDept.SelectedText = null;
			this.tvDept.SingleChecked = true;
			this.tvDept.Size = new System.Drawing.Size(224, 559);
			this.tvDept.TabIndex = 4;
			this.tvDept.TextFieldName = "deptname";
			this.tvDept.UncheckedAccessType = null;
			this.tvDept.UserID = null;
			// 
			// cmbTableName
			// 
			this.cmbTableName.Location = new System.Drawing.Point(96, 48);
			this.cmbTableName.Name = "cmbTableName";
			this.cmbTableName.Size = new System.Drawing.Size(176, 20);
			this.cmbTableName.TabIndex = 26;
			this.cmbTableName.SelectedIndexChanged += new System.EventHandler(this.cmbTableName_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(91, 17);
			this.label1.TabIndex = 17;
			this.label1.Text = "请选择表单名：";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.btnExcelStyle);
			this.panel2.Controls.Add(this.btnBrowse);
			this.panel2.Controls.Add(this.txtReportPath);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.btnConfigColumn);
			this.panel2.Controls.Add(this.btnClose);
			this.panel2.Controls.Add(this.groupBox1);
			this.panel2.Controls.Add(this.cmbTableName);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.btnImportInsert);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(227, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(535, 176);
			this.panel2.TabIndex = 18;
			// 
			// btnExcelStyle
			// 
			this.btnExcelStyle.Location = new System.Drawing.Point(440, 16);
			this.btnExcelStyle.Name = "btnExcelStyle";
			this.btnExcelStyle.TabIndex = 27;
			this.btnExcelStyle.Text = "Excel样式";
			this.btnExcelStyle.Click += new System.EventHandler(this.btnExcelStyle_Click);
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(360, 16);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.TabIndex = 25;
			this.btnBrowse.Text = "浏览...";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// txtReportPath
			// 
			this.txtReportPath.Location = new System.Drawing.Point(96, 16);
			this.txtReportPath.Name = "txtReportPath";
			this.txtReportPath.ReadOnly = true;
			this.txtReportPath.Size = new System.Drawing.Size(256, 21);
			this.txtReportPath.TabIndex = 24;
			this.txtReportPath.Text = "";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(91, 17);
			this.label2.TabIndex = 23;
			this.label2.Text = "请选择文件名：";
			// 
			// btnConfigColumn
			// 
			this.btnConfigColumn.Location = new System.Drawing.Point(360, 48);
			this.btnConfigColumn.Name = "btnConfigColumn";
			this.btnConfigColumn.TabIndex = 22;
			this.btnConfigColumn.Text = "属性配置";
			this.btnConfigColumn.Click += new System.EventHandler(this.btnConfigColumn_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(440, 48);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 21;
			this.btnClose.Text = "关闭";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chbMultidept);
			this.groupBox1.Controls.Add(this.chbSex);
			this.groupBox1.Controls.Add(this.chbAutoBirthday);
			this.groupBox1.Controls.Add(this.chbAutoBirthPlace);
			this.groupBox1.Controls.Add(this.chbAutoDept);
			this.groupBox1.Location = new System.Drawing.Point(16, 80);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(504, 88);
			this.groupBox1.TabIndex = 20;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "选项";
			// 
			// chbMultidept
			// 
			this.chbMultidept.Location = new System.Drawing.Point(152, 24);
			this.chbMultidept.Name = "chbMultidept";
			this.chbMultidept.TabIndex = 22;
			this.chbMultidept.Text = "多级部门";
			this.chbMultidept.Visible = false;
			this.chbMultidept.CheckedChanged += new System.EventHandler(this.chbMultidept_CheckedChanged);
			// 
			// chbSex
			// 
			this.chbSex.Location = new System.Drawing.Point(248, 56);
			this.chbSex.Name = "chbSex";
			this.chbSex.Size = new System.Drawing.Size(88, 24);
			this.chbSex.TabIndex = 21;
			this.chbSex.Text = "生成性别";
			// 
			// chbAutoBirthday
			// 
			this.chbAutoBirthday.Location = new System.Drawing.Point(152, 56);
			this.chbAutoBirthday.Name = "chbAutoBirthday";
			this.chbAutoBirthday.Size = new System.Drawing.Size(88, 24);
			this.chbAutoBirthday.TabIndex = 20;
			this.chbAutoBirthday.Text = "生成生日";
			// 
			// chbAutoBirthPlace
			// 
			this.chbAutoBirthPlace.Location = new System.Drawing.Point(32, 56);
			this.chbAutoBirthPlace.Name = "chbAutoBirthPlace";
			this.chbAutoBirthPlace.Size = new System.Drawing.Size(112, 24);
			this.chbAutoBirthPlace.TabIndex = 19;
			this.chbAutoBirthPlace.Text = "身份证生成籍贯";
			// 
			// chbAutoDept
			// 
			this.chbAutoDept.Location = new System.Drawing.Point(32, 24);
			this.chbAutoDept.Name = "chbAutoDept";
			this.chbAutoDept.TabIndex = 18;
			this.chbAutoDept.Text = "自动匹配部门";
			this.chbAutoDept.CheckedChanged += new System.EventHandler(this.chbAutoDept_CheckedChanged);
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(224, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 559);
			this.splitter1.TabIndex = 19;
			this.splitter1.TabStop = false;
			// 
			// dgMain
			// 
			this.dgMain.AlternatingColors = true;
			this.dgMain.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(237)), ((System.Byte)(242)), ((System.Byte)(250)));
			this.dgMain.BackColor = System.Drawing.Color.GhostWhite;
			this.dgMain.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
			this.dgMain.CardColumnHeaderFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
			this.dgMain.Cursor = System.Windows.Forms.Cursors.Default;
			this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgMain.FilterText = "";
			this.dgMain.Font = new System.Drawing.Font("Tahoma", 8F);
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
			this.dgMain.Location = new System.Drawing.Point(227, 176);
			this.dgMain.Name = "dgMain";
			this.dgMain.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
			this.dgMain.RecordNavigator = true;
			this.dgMain.RecordNavigatorText = "记录:|到";
			this.dgMain.ReportFooter = "";
			this.dgMain.ReportHeader = "";
			this.dgMain.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgMain.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.dgMain.Size = new System.Drawing.Size(535, 383);
			this.dgMain.TabIndex = 20;
			this.dgMain.ThemedAreas = Janus.Windows.GridEX.ThemedArea.None;
			this.dgMain.UpdatingCell += new Janus.Windows.GridEX.UpdatingCellEventHandler(this.dgMain_UpdatingCell);
			// 
			// EmployeeImportForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(762, 559);
			this.Controls.Add(this.dgMain);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EmployeeImportForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "员工导入";
			this.Load += new System.EventHandler(this.EmployeeImportForm_Load);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Lets the caller learn whether any rows were inserted while the form was open.
		/// </summary>
		public bool IsImported
		{
			get{return bImported;}
			set{bImported=value;}
		}
		/// <summary>
		/// Loads every department, binds the tree and selects its first node. A failure, such as an
		/// empty tree making Nodes[0] throw, is shown in a message box instead of being thrown.
		/// </summary>
		private void InitDeptTree()
		{
			try
			{
				_deptDV=_departmentBI.QueryByCondition(null);
				tvDept.DataSource=_deptDV;
				tvDept.SelectedNode=tvDept.Nodes[0];
			}
			catch(Exception e)
			{
                MessageBox.Show(e.Message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Column index 2 of each schema row is taken as the sheet name. Setting SelectedIndex to 0
		/// after Clear raises SelectedIndexChanged, which runs InitValues for the first sheet.
		/// </summary>
		private void InitTableList()
		{
			cmbTableName.Items.Clear();
			if(System.IO.File.Exists(txtReportPath.Text))
			{
				DataView dv=DBAccessFactory.GetExcelAccess(txtReportPath.Text).QueryTables();
				foreach(DataRow dr in dv.Table.Rows)
				{
					cmbTableName.Items.Add(dr[2].ToString().Trim());
				}
			}
			if(cmbTableName.Items.Count>0)cmbTableName.SelectedIndex=0;
		}

		/// <summary>
		/// 初始化DataGrid
		/// </summary>
		private void InitDataGrid()
		{
			// A new table is created on every call, so earlier mappings are discarded. Only the
			// mapping column stays selectable for editing.
			DataTable dt=new DataTable("EmployeeImporter");
			dt.Columns.Add("导入的Excel属性");
			dt.Columns.Add("对应的系统属性");
			dt.Columns.Add("数据类型");
			_importFieldDV=dt.DefaultView;
			dgMain.DataSource=_importFieldDV;
			dgMain.RetrieveStructure();
			dgMain.RootTable.Columns["导入的Excel属性"].Selectable=false;
			dgMain.RootTable.Columns["导入的Excel属性"].Width=100;
			dgMain.RootTable.Columns["数据类型"].Visible=false;
			dgMain.RootTable.Columns["对应的系统属性"].Width=100;
		}

		/// <summary>
		/// 从数据库取得导入员工的数据字段
		/// </summary>
		private void	InitValues()
		{
			// Rebuilds the field list and the mapping grid for the current file and sheet. Errors
			// are reported rather than thrown.
			try
			{
				DataTable dt=new DataTable("EmployeeColumns");
				dt.Columns.Add("中文名");
				dt.Columns.Add("英文名");
				_dbFieldDV=dt.DefaultView;	
				DataRowView objnewrow=_dbFieldDV.AddNew();
				objnewrow[0]="";
				objnewrow[1]="";
				objnewrow.EndEdit();
				int n=EmployeeEnColumn.Columns.Length;
				for(int i=0;i<n;i++)
				{
					// employeeid is not offered because Import adds that column itself.
					if(EmployeeEnColumn.Columns[i].Equals("employeeid")) continue;
					// Single-level mode offers one department entry mapped to deptid. Multi-level
					// mode offers four: level one maps to deptid and levels two to four map to
					// parent2name through parent4name, which Import's multi-level branch reads.
					if(EmployeeEnColumn.Columns[i].Equals("deptid"))
					{
						if(!chbMultidept.Checked)
						{
							objnewrow=_dbFieldDV.AddNew();
							objnewrow[0]="部门名称";
							objnewrow[1]="deptid";
						}
						else
						{						
							objnewrow=_dbFieldDV.AddNew();
							objnewrow[0]="一级部门";
							objnewrow[1]="deptid";
							objnewrow.EndEdit();
							objnewrow=_dbFieldDV.AddNew();
							objnewrow[0]="二级部门";
							objnewrow[1]="parent2name";
							objnewrow.EndEdit();
							objnewrow=_dbFieldDV.AddNew();
							objnewrow[0]="三级部门";
							objnewrow[1]="parent3name";
							objnewrow.EndEdit();
							objnewrow=_dbFieldDV.AddNew();
							objnewrow[0]="四级部门";
							objnewrow[1]="parent4name";
							objnewrow.EndEdit();
						}
					}
					else
					{
						objnewrow=_dbFieldDV.AddNew();
						// EmployeeCnColumn and EmployeeEnColumn are read at the same index i, so
						// the label and the key must stay in the same order.
						objnewrow[0]=EmployeeCnColumn.Columns[i];
						objnewrow[1]=EmployeeEnColumn.Columns[i];
					}
					objnewrow.EndEdit();
				}
				
				DataView dv;
				//添加自定义属性
				try
				{
					// Custom fields use their column name as both label and key. empid is left out
					// because Import fills it, and any failure here is ignored, so the field list
					// simply lacks custom fields.
					dv=DBAccessFactory.GetDBAccess().QueryFieldDataView("t_customercolumn");
					if(dv!=null && dv.Count>0)
					{
						for(int i=0;i<dv.Count;i++)
						{
							if(dv[i]["ColumnName"].ToString()!="empid")
							{
								objnewrow=_dbFieldDV.AddNew();
								objnewrow[0]=dv[i]["ColumnName"];
								objnewrow[1]=dv[i]["ColumnName"];
								objnewrow.EndEdit();
							}
						}
					}
				}
				catch{}
				// If the sheet's columns cannot be read, the method returns before the grid is
				// rebuilt.
				try
				{					
					IExcelAccess excelbi=DBAccessFactory.GetExcelAccess(txtReportPath.Text);
					dv=excelbi.QueryFieldDataView(cmbTableName.Text);
				}
				catch(Exception e)
				{
					MessageBox.Show(e.Message,"取得Excel表单定义失败");
					return;
				}
				if(dv!=null)
				{
					InitDataGrid();
					// The mapping cell stores the English key and displays the Chinese label.
					GridEXDropDown ddl=dgMain.AddDropDown("对应的系统属性",_dbFieldDV,"英文名","中文名","对应的系统属性");
					ddl.RootTable.Columns[0].Width=100;
					for(int i=0;i<dv.Count;i++)
					{
						objnewrow=_importFieldDV.AddNew();
						objnewrow[0]=dv[i]["ColumnName"];
						// Pre-maps a column whose Excel header equals a system label. For example,
						// a header "部门名称" gets deptid in single-level mode. Quotes are doubled for
						// the Select filter.
						DataRow[] rows=_dbFieldDV.Table.Select("中文名='"+dv[i]["ColumnName"].ToString().Replace("'","''")+"'");
						if(rows.Length>0)objnewrow[1]=rows[0][1];
						else objnewrow[1]="";
						objnewrow[2]=dv[i]["DataType"];
						objnewrow.EndEdit();
					}
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// 增加部门
		/// </summary>
		/// <param name="deptname"></param>
		/// <param name="parentid"></param>
		/// <returns></returns>
		private string AddDept(string deptname,string parentid)
		{
			// Works through the shared _departmentBI instance, so callers read its DEPTID and
			// IDValue afterwards to get the new department.
			_departmentBI.DEPTNAME=deptname;
			_departmentBI.PARENTDEPTID=parentid;
			if( _departmentBI.Insert() )
			{
				//读取上一父部门的权限
				DataView dv=_privilegebi.QueryByCondition("deptid='"+_departmentBI.PARENTDEPTID+"'");
				// Copies the parent department's privilege rows to the new department. privilegeid
				// is cleared and deptid is replaced before the rows are inserted again.
				if(dv!=null && dv.Count>0)
				{
					//声明个权限
					for(int i=0;i<dv.Count;i++)
					{
						dv[i]["privilegeid"]=System.DBNull.Value;
						dv[i]["deptid"]=_departmentBI.IDValue;
						dv[i].EndEdit();
					}
					_privilegebi.InsertRows(dv);
				}
				return _departmentBI.DEPTID;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 导入
		/// </summary>
		private void Import()
		{
			// Appended to the final error message. It changes only inside the ID card loop, so
			// failures elsewhere report 0 or the last parsed row.
			int iCurrentRow=0;
			// With no file, the browse dialog opens and the import stops; the user must press
			// import again.
			if(txtReportPath.Text.Trim().Length==0 || !System.IO.File.Exists(txtReportPath.Text))
			{
                MessageBox.Show("没有选择导入的Excel文件或者Excel文件不存在！","导入失败");
				btnBrowse_Click(null,null);
				return;
			}
			try
			{
				//根据路径初始化Excel文件及Excel表单
				DataView dv;
				IExcelAccess excelbi;
				try
				{
					excelbi=DBAccessFactory.GetExcelAccess(txtReportPath.Text);
					// Selects only the mapped columns. For example, if Excel columns A and B exist
					// and only A is mapped, the query is "select [A] from [sheet]".
					string sql="select ";
					for(int i=0;i<_importFieldDV.Count;i++)
					{
						if(_importFieldDV[i][1].ToString().Length>0)
						{
							sql+="["+_importFieldDV[i][0].ToString()+"],";
						}
					}
					sql=sql.Remove(sql.Length-1,1);
					sql+=" from ["+cmbTableName.Text+"]";
					dv=excelbi.QueryDataView(sql,"员工信息");
					// Renames each mapped column to its system key. The department and ID card
					// steps below find their data by the names deptid and idcardno, so this must
					// run first.
					for(int i=0;i<_importFieldDV.Count;i++)
					{
						if(_importFieldDV[i][1].ToString().Length>0)
						{
							string column=_importFieldDV[i][0].ToString();
							string newcolumn=_importFieldDV[i][1].ToString();
							dv.Table.Columns[column].ColumnName=newcolumn;
						}
					}
				}
				catch(Exception e)
				{
                    MessageBox.Show(e.Message,"导入失败");
					return;
				}

				//如果有部门自动匹配的话，先增加相应部门
				if(chbAutoDept.Checked)
				{
					// In this mode the deptid column still holds department names; the code below
					// replaces them with ids.
					if(dv.Table.Columns.IndexOf("deptid")<0)
					{
                        MessageBox.Show("请选择系统属性'部门名称'所对应的Excel属性","提示");
						return;
					}
					//若是单级部门
					if(!chbMultidept.Checked)
					{												
						//得到最原始的部门名称(及parentdeptid)
						DBTreeNode selectnode=(DBTreeNode)tvDept.SelectedNode;
						if(selectnode==null)
						{
							MessageBox.Show("请选中导入的部门!","导入失败");
							return;
						}
						//存储部门名及其id文件
						DataView deptView=_departmentBI.QueryByCondition(tvDept.GetQueryString(selectnode,false));
						for(int i=0;i<dv.Count;i++)
						{
							string deptname=dv[i]["deptid"].ToString();
							if(deptname=="")continue;
							DataRow[] rowsname=deptView.Table.Select("deptname='"+deptname.Replace("'","''")+"'");
							if(rowsname.Length==0)
							{
								//该部门不存在添加部门
								if(AddDept(deptname,tvDept.SelectedID)!=null)
								{
									dv[i]["deptid"]=_departmentBI.DEPTID;
									//更新部门数据
									DataRowView view=deptView.AddNew();
									view["deptid"]=_departmentBI.IDValue;
									view["deptname"]=deptname;
									view.EndEdit();
								}
							}
							else
							{
								dv[i]["deptid"]=rowsname[0]["deptid"];
							}
						}						
						// InitDeptTree reloads the departments again and selects the first node,
						// so the earlier selection is lost after an import.
						_deptDV=_departmentBI.QueryByCondition(null);
						InitDeptTree();
					}
					else
					{
						// Multi-level import creates departments from the root down, so the root
						// must be selected.
						if(tvDept.SelectedID!=Department.ROOTID)
						{
							MessageBox.Show("请选中公司根部门，多级部门导入必须拥有对企业所有部门操作的权限!","提示");
							return;
						}
						//存储多级部门名称及其id文件
						DataView parentView=_parentdeptsBI.QueryByCondition(null);
						// Counts consecutive mapped level columns only. If parent2name and
						// parent4name are mapped but parent3name is not, level is 2.
						int level=1;
						if(dv.Table.Columns.IndexOf("parent2name")>=0)
						{
							level++;
							if(dv.Table.Columns.IndexOf("parent3name")>=0)
							{
								level++;
								if(dv.Table.Columns.IndexOf("parent4name")>=0)
								{
									level++;
								}
							}
						}
						// For each Excel row, the levels are walked from the top. query gathers
						// the path so far. A missing path is created under the current parentid;
						// otherwise parentid becomes the matching row whose next level is empty,
						// which is the department itself rather than a descendant.
						for(int i=0;i<dv.Count;i++)
						{
							string query="";							
							string parentid=Department.ROOTID;
							string deptname=dv[i]["deptid"].ToString();
							DataRow[] rowsname=null;
							ArrayList arrdeptname=new ArrayList();
							if(deptname!="")
							{
								arrdeptname.Add(deptname);
								query+="parent1name='"+deptname.Replace("'","''")+"'";
								rowsname=parentView.Table.Select(query);
								if(rowsname.Length==0)
								{
									//该部门不存在添加部门
									if(AddDept(deptname,parentid)!=null)
									{
										DataRowView view=parentView.AddNew();
										view["deptid"]=_departmentBI.IDValue;
										view["parent1name"]=deptname;
										view.EndEdit();
										parentid=_departmentBI.IDValue;
									}
								}
								else
								{
									for(int m=0;m<rowsname.Length;m++)
									{
										if(rowsname[m]["parent2name"].ToString().Length==0)
										{
											parentid=rowsname[m]["deptid"].ToString();
											break;
										}
									}
								}
							}
							else
							{
								// An empty top level adds a condition that matches only paths
								// without that level, so deeper names are not joined to a parent.
								query+="(parent1name ='' or parent1name is null)";
							}
							for(int j=2;j<=level;j++)
							{
								deptname=dv[i]["parent"+j+"name"].ToString();
								if(deptname!="")
								{
									arrdeptname.Add(deptname);
									query+=" and parent"+j+"name='"+deptname.Replace("'","''")+"'";
									rowsname=parentView.Table.Select(query);
									if(rowsname.Length==0)
									{
										//该部门不存在添加部门
										if(AddDept(deptname,parentid)!=null)
										{
											DataRowView view=parentView.AddNew();
											view["deptid"]=_departmentBI.IDValue;
											for(int k=1;k<=arrdeptname.Count;k++)
											{
												view["parent"+k+"name"]=arrdeptname[k-1].ToString();
											}
											view.EndEdit();
											parentid=_departmentBI.IDValue;
										}
									}
									else
									{
										for(int m=0;m<rowsname.Length;m++)
										{
											if(rowsname[m]["parent"+(j+1)+"name"].ToString().Length==0)
											{
												parentid=rowsname[m]["deptid"].ToString();
												break;
											}
										}
									}
								}
								else
								{
									query+=" and (parent"+j+"name ='' or parent"+j+"name is null)";
								}
							}
							// The remaining levels up to MAXLEVEL are required to be empty, so the
							// final Select finds the department at exactly this depth.
							for(int j=level+1;j<=rennenex.business.bo.DepartmentBO.MAXLEVEL;j++)
							{
								query+=" and (parent"+j+"name ='' or parent"+j+"name is null)";
							}
							rowsname=parentView.Table.Select(query);
							// If no path matches, for example because AddDept failed, the employee
							// is placed under the root department.
							if(rowsname.Length==0)
							{
								dv[i]["deptid"]=Department.ROOTID;
							}
							else
							{
								dv[i]["deptid"]=rowsname[0]["deptid"];
							}
						}
						_deptDV=_departmentBI.QueryByCondition(null);
						InitDeptTree();
					}
				}
				else
				{
					// Without auto-matching, every row is given the checked department,
					// overwriting any mapped department column.
					if(dv.Table.Columns["deptid"]==null)
					{
						dv.Table.Columns.Add("deptid");
					}
					for(int i=0;i<dv.Count;i++)
					{
						dv[i]["deptid"]=tvDept.SelectedID;
					}
				}


				//根据身份证号码来自动补全出生地，出生日期，性别
				if(chbAutoBirthPlace.Checked || chbAutoBirthday.Checked || chbSex.Checked)
				{
					// Each ID card option needs the ID card number to be mapped.
					if( dv.Table.Columns["idcardno"]==null)
					{
                        MessageBox.Show("请选择系统属性'身份证号码'所对应的Excel属性","提示");
						return;
					}
					if(chbAutoBirthPlace.Checked && dv.Table.Columns["birthplace"]==null)
					{
						dv.Table.Columns.Add("birthplace");
					}
					//先删除有些可能已存在的birthday列
					if(chbAutoBirthday.Checked && dv.Table.Columns["birthday"]!=null)
					{
						dv.Table.Columns.Remove("birthday");
					}
					// A birthday column is always present afterwards. Because Columns.Add(name)
					// creates a string column, parsed birthdays are stored as text, and any
					// imported birthdays are dropped when birthday generation is on.
					if(dv.Table.Columns["birthday"]==null)
					{
						dv.Table.Columns.Add("birthday");
					}
					if(chbSex.Checked && dv.Table.Columns["sex"]==null)
					{
						dv.Table.Columns.Add("sex");
					}
					for(int i=0;i<dv.Count;i++)
					{
						iCurrentRow=i;
						_idcardparserBI.IDCardNo=dv[i]["idcardno"].ToString();
						// Rows whose ID card number does not parse keep their current values,
						// which are empty for columns added above.
						if(_idcardparserBI.Parse())
						{
							if(chbAutoBirthPlace.Checked)
							{
								// Stored as province, city and county joined by hyphens.
								dv[i]["birthplace"]=_idcardparserBI.ProvinceName+"-"+_idcardparserBI.CityName+"-"+_idcardparserBI.CountyName;
							}
							if(chbAutoBirthday.Checked)
							{
								dv[i]["birthday"]=_idcardparserBI.Birthday;
							}
							if(chbSex.Checked)
							{
								dv[i]["sex"]=_idcardparserBI.Sex;
							}
						}
					}
				}
				//自动添加该员工ID
				dv.Table.Columns.Add("employeeid");
				//导入数据
				bool b=false;
				// The insert result decides success. The custom-column insert below does not
				// affect it.
				b=_employeeBI.InsertRows(dv);
				if(b)
				{
					// Renamed to empid, the key that InitValues leaves out of the custom field
					// list, before the same rows are passed to the custom-column insert.
					dv.Table.Columns["employeeid"].ColumnName="empid";
					_custBI.InsertRows(dv);					
				}
				if(b)
				{				
					bImported=true;
					if(MessageBox.Show("导入成功,是否关闭?","导入数据",MessageBoxButtons.YesNo)==DialogResult.Yes)
					{
						Close();
					}
				}
			}
			catch(Exception e)
			{
                // The row counter is appended to help locate the row that failed during ID card
                // parsing.
                MessageBox.Show(e.Message + ":" + iCurrentRow.ToString(),"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Only the tree is built here; the grid stays empty until a file and sheet are chosen.
		/// </summary>
		private void EmployeeImportForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				InitDeptTree();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void btnImport_Click(object sender, System.EventArgs e)
		{
			Import();
		}

		/// <summary>
		/// 取得选择的Excel文件路径
		/// </summary>
		/// <returns></returns>
		private string GetReportPath()
		{
			// Returns null on cancel or on error, so the caller must check for null. Only .xls
			// files are offered.
			try
			{
				OpenFileDialog dlg=new OpenFileDialog();
				dlg.Title="选择考勤月报表文件";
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
                MessageBox.Show(e.Message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				return null;
			}
		}

		/// <summary>
		/// Shows the error text, using the operation description as the title.
		/// </summary>
		private void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg,e.OperateInfo);
		}

		/// <summary>
		/// Changing the sheet rebuilds the grid, so mappings already chosen are lost.
		/// </summary>
		private void cmbTableName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				InitValues();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The path goes into a read-only box, so browsing is the only way to set it.
		/// </summary>
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			string path=GetReportPath();
			if(path!=null && path.Length>0)
			{
				txtReportPath.Text=path;
				if(System.IO.File.Exists(path))
				{
					InitTableList();
				}
			}
		}

		/// <summary>
		/// Checks the login role against the named function under "人员信息" and explains a refusal to
		/// the user.
		/// </summary>
		private bool CanAccessFunction(string function)
		{
			if(!PrivilegeHelper.CanRoleAccessProcess(AppGlobalParams.loginBI.RoleID,"人员信息",function))
			{
				MessageBox.Show("你无权访问此功能，请联系管理员！");
				return false;
			}
			else
			{
				return true;
			}
		}

		//属性配置
		private void btnConfigColumn_Click(object sender, System.EventArgs e)
		{
			//检测是否有权限
			if(!CanAccessFunction("自定义属性"))return;
			// When the configuration changes, only the field list and dropdown are rebuilt, so
			// existing grid mappings are kept. This rebuild always offers the single department
			// entry, even in multi-level mode, and its errors are ignored.
			CustomerColumnConfigForm frmConfig=new CustomerColumnConfigForm();
			frmConfig.ShowDialog();
			if(frmConfig.IsUpdated)
			{
				try
				{
					DataTable dt=new DataTable("EmployeeColumns");
					dt.Columns.Add("中文名");
					dt.Columns.Add("英文名");
					_dbFieldDV=dt.DefaultView;	
					DataRowView objnewrow=_dbFieldDV.AddNew();
					objnewrow[0]="";
					objnewrow[1]="";
					objnewrow.EndEdit();
					int n=EmployeeEnColumn.Columns.Length;
					for(int i=0;i<n;i++)
					{
						if(EmployeeEnColumn.Columns[i].Equals("employeeid")) continue;
						if(EmployeeEnColumn.Columns[i].Equals("deptid"))
						{
							objnewrow=_dbFieldDV.AddNew();
							objnewrow[0]="部门名称";
							objnewrow[1]="deptid";
						}
						else
						{
							objnewrow=_dbFieldDV.AddNew();
							objnewrow[0]=EmployeeCnColumn.Columns[i];
							objnewrow[1]=EmployeeEnColumn.Columns[i];
						}
						objnewrow.EndEdit();
					}			
					DataView dv;
					//添加自定义属性
					try
					{
						dv=DBAccessFactory.GetDBAccess().QueryFieldDataView("t_customercolumn");
						if(dv!=null && dv.Count>0)
						{
							for(int i=0;i<dv.Count;i++)
							{
								if(dv[i]["ColumnName"].ToString()!="empid")
								{
									objnewrow=_dbFieldDV.AddNew();
									objnewrow[0]=dv[i]["ColumnName"];
									objnewrow[1]=dv[i]["ColumnName"];
									objnewrow.EndEdit();
								}
							}
						}
					}
					catch{}
					// The sheet's columns are read again only to confirm the sheet can be read;
					// the result is checked just for null.
					try
					{					
						IExcelAccess excelbi=DBAccessFactory.GetExcelAccess(txtReportPath.Text);
						dv=excelbi.QueryFieldDataView(cmbTableName.Text);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"取得Excel表单定义失败");
						return;
					}
					if(dv!=null)						
					{
						GridEXDropDown ddl=dgMain.AddDropDown("对应的系统属性",_dbFieldDV,"英文名","中文名","对应的系统属性");
						ddl.RootTable.Columns[0].Width=100;
					}
				}
				catch
				{
				}
			}
		}

		private void btnExcelStyle_Click(object sender, System.EventArgs e)
		{
			ExcelStyleForm frm=new ExcelStyleForm();
			frm.ShowDialog();
		}

		/// <summary>
		/// Multi-level import is offered only with auto-matching. Unchecking auto-matching clears
		/// it, which raises chbMultidept_CheckedChanged and rebuilds the grid.
		/// </summary>
		private void chbAutoDept_CheckedChanged(object sender, System.EventArgs e)
		{
			chbMultidept.Visible=chbAutoDept.Checked;
			if(!chbMultidept.Visible)chbMultidept.Checked=false;
		}

		private void chbMultidept_CheckedChanged(object sender, System.EventArgs e)
		{
			// Switches the department entries between one and four, rebuilding the grid and its
			// mappings.
			InitValues();
		}

		/// <summary>
		/// Stops two Excel columns from mapping to the same system field. For example, choosing
		/// deptid while another row already holds deptid is cancelled. The blank choice may repeat.
		/// </summary>
		private void dgMain_UpdatingCell(object sender, Janus.Windows.GridEX.UpdatingCellEventArgs e)
		{
			switch(e.Column.Key)
			{
				case "对应的系统属性":
					if(e.Value!=null && e.Value.ToString().Length>0)
					{
						DataView dv=(DataView)dgMain.DataSource;
						if(dv.Table.Select("对应的系统属性='"+e.Value+"'").Length>0)
						{
							MessageBox.Show("对应的系统属性已经选择了，不能重复选择！");
							e.Cancel=true;
						}
					}
					break;
			}
		}
	}
}
