/*
 * Maps the columns of a chosen Excel sheet onto database columns and hands the mapping to
 * ImportExportBI, which then updates or inserts rows. The caller sets FileName, DBCnColumnNames,
 * DBEnColumnNames, KeyField, DBTableName and IsInsert before the dialog is shown. On Load the
 * department tree and the sheet list are filled. Selecting a sheet runs InitValues, which builds
 * the database-column list, the grid and the business object's settings. Either import button
 * translates the chosen names through htDBColumns and calls the business object. IsImported tells
 * the caller whether that call succeeded.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using rennenex.windows.resource;
using static humanresource.business.ABusinessFactory;
using rennenex.business;
using rennenex.business.bi;
namespace HumanResource
{
	/// <summary>
	/// ImportConfigForm 的摘要说明。
	/// </summary>
	public class ImportConfigForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ComboBox cbDBColumn;
		private System.Data.DataView deptTreedv;
		private rennenex.windows.ui.rennenexCtlDataGrid dgImportColumn;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnImport;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ImportConfigForm()
		{			
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// The importExportBI field initializer has already run before the constructor body, so
			// the subscription has an object to attach to. Business errors then show up as message
			// boxes through OnFireBusinessError.
			importExportBI.FireBusinessError+=new BusinessErrorEventHandler(OnFireBusinessError);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dgImportColumn = new rennenex.windows.ui.rennenexCtlDataGrid();
			this.btnReset = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnImport = new System.Windows.Forms.Button();
			this.btnImportInsert = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tvDept = new HumanResource.common.PrivilegeDeptTreeView(this.components);
			this.cboName = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgImportColumn)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgImportColumn
            // 
            this.dgImportColumn.AlternatingBackColor = System.Drawing.Color.GhostWhite;
            this.dgImportColumn.BackColor = System.Drawing.Color.GhostWhite;
            this.dgImportColumn.BackgroundColor = System.Drawing.Color.GhostWhite;
            this.dgImportColumn.CaptionBackColor = System.Drawing.Color.WhiteSmoke;
            this.dgImportColumn.CaptionForeColor = System.Drawing.Color.Black;
            this.dgImportColumn.CaptionText = "导入列列表";
            this.dgImportColumn.DataMember = "";
            this.dgImportColumn.FlatMode = false;
            this.dgImportColumn.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dgImportColumn.ForeColor = System.Drawing.Color.MidnightBlue;
            this.dgImportColumn.GridLineColor = System.Drawing.Color.RoyalBlue;
            this.dgImportColumn.HeaderBackColor = System.Drawing.Color.MidnightBlue;
            this.dgImportColumn.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.dgImportColumn.HeaderForeColor = System.Drawing.Color.Lavender;
            this.dgImportColumn.LinkColor = System.Drawing.Color.Teal;
            this.dgImportColumn.Location = new System.Drawing.Point(184, 0);
            this.dgImportColumn.Name = "dgImportColumn";
            this.dgImportColumn.ParentRowsBackColor = System.Drawing.Color.Lavender;
            this.dgImportColumn.ParentRowsForeColor = System.Drawing.Color.MidnightBlue;
            this.dgImportColumn.SelectionBackColor = System.Drawing.Color.Teal;
            this.dgImportColumn.SelectionForeColor = System.Drawing.Color.PaleGreen;
            this.dgImportColumn.Size = new System.Drawing.Size(512, 408);
            this.dgImportColumn.TabIndex = 9;
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.SystemColors.Control;
            this.btnReset.Location = new System.Drawing.Point(540, 9);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(72, 23);
            this.btnReset.TabIndex = 12;
            this.btnReset.Text = "重置";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Location = new System.Drawing.Point(620, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnImport
            // 
            this.btnImport.BackColor = System.Drawing.SystemColors.Control;
            this.btnImport.Location = new System.Drawing.Point(460, 9);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(72, 23);
            this.btnImport.TabIndex = 13;
            this.btnImport.Text = "导入更新";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnImportInsert
            // 
            this.btnImportInsert.BackColor = System.Drawing.SystemColors.Control;
            this.btnImportInsert.Location = new System.Drawing.Point(380, 9);
            this.btnImportInsert.Name = "btnImportInsert";
            this.btnImportInsert.Size = new System.Drawing.Size(72, 23);
            this.btnImportInsert.TabIndex = 14;
            this.btnImportInsert.Text = "导入插入";
            this.btnImportInsert.Click += new System.EventHandler(this.btnImportInsert_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tvDept);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(176, 415);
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
            this.tvDept.SingleChecked = false;
            this.tvDept.Size = new System.Drawing.Size(176, 415);
            this.tvDept.TabIndex = 4;
            this.tvDept.TextFieldName = "deptname";
            this.tvDept.UncheckedAccessType = null;
            this.tvDept.UserID = null;
            // 
            // cboName
            // 
            this.cboName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboName.Location = new System.Drawing.Point(255, 10);
            this.cboName.Name = "cboName";
            this.cboName.Size = new System.Drawing.Size(105, 20);
            this.cboName.TabIndex = 16;
            this.cboName.SelectedIndexChanged += new System.EventHandler(this.cboName_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(182, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 17);
            this.label1.TabIndex = 17;
            this.label1.Text = "请选择表名：";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cboName);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.btnReset);
            this.panel2.Controls.Add(this.btnImportInsert);
            this.panel2.Controls.Add(this.btnImport);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 415);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(706, 48);
            this.panel2.TabIndex = 18;
            // 
            // ImportConfigForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(706, 463);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.dgImportColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportConfigForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导入配置";
            this.Load += new System.EventHandler(this.ImportConfigForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgImportColumn)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.Button btnImportInsert;
		private System.Windows.Forms.Panel panel1;
		private HumanResource.common.PrivilegeDeptTreeView tvDept;
		private System.Windows.Forms.ComboBox cboName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// Maps each DBCnColumnNames entry to the DBEnColumnNames entry at the same index. It is
		/// rebuilt by every InitValues call.
		/// </summary>
		private System.Collections.Hashtable htDBColumns;
		private string keyfield = null;
		private string [] dbEnColumnNames = null;
		private string [] dbCnColumnNames = null;
		/// <summary>
		/// One row per sheet column: the sheet column name, the chosen database column, and the
		/// sheet's data type. The import buttons rewrite the middle cell in place.
		/// </summary>
		private System.Data.DataView importFieldDV = null;
		/// <summary>
		/// The options for the grid's drop-down. It starts with a blank row so that a column can be
		/// left unmapped.
		/// </summary>
		private System.Data.DataView dbFieldDV = null;
		private bool bImported = false;
		private bool bInsert = false;
		private string fileName = null;
		private string tableName = null;
		private ImportExportBI importExportBI = humanresource.business.ABusinessFactory.BusinessFactory.ImportExportBI;
		private DepartmentBI departmentBI = humanresource.business.ABusinessFactory.BusinessFactory.DepartmentBI;
		private string dbtablename=string.Empty;
		
		/// <summary>
		/// Fills the sheet combo with the workbook's tables. When the file is missing, the combo
		/// stays empty and no sheet is selected.
		/// </summary>
		private void GetExcelFirstTableName()
		{
			cboName.Items.Clear();
			if(System.IO.File.Exists(fileName))
			{			
				System.Data.DataView dv=rennenex.db.DBAccessFactory.GetExcelAccess(fileName).QueryTables();
				foreach (System.Data.DataRow dr in dv.Table.Rows)
				{
					// Index 2 of the Tables schema rowset is TABLE_NAME, the sheet.
					cboName.Items.Add(dr[2].ToString().Trim());
				}
			}		
			if(cboName.Items.Count>0)
			{
				// Moving the selection from -1 to 0 raises SelectedIndexChanged, so the first
				// sheet is loaded through InitValues without another call.
				cboName.SelectedIndex=0;
			}
		}

		private void ImportConfigForm_Load(object sender, System.EventArgs e)
		{
			initInfo();
			GetExcelFirstTableName();
		}

		/// <summary>
		/// Rebuilds everything that depends on the selected sheet. It needs the two column-name
		/// arrays to be set and of equal length, because they are read by the same index.
		/// </summary>
		private void InitValues()
		{
			try
			{
				// 生成数据库列的数据
				System.Data.DataTable dt = new DataTable("dbcolumns");
				dt.Columns.Add("cncolumn");
				dt.Columns.Add("encolumn");
				this.dbFieldDV = dt.DefaultView;
				DataRowView drv = dbFieldDV.AddNew();
				drv[0] = "";
				drv[1] = "";
				htDBColumns = new Hashtable();
				for (int i=0;i<dbCnColumnNames.Length;i++)
				{
					// deptid is never offered as a target. In insert mode AddFixed supplies it
					// from the selected tree node instead.
					if(dbEnColumnNames[i]=="deptid")continue;
					drv = dbFieldDV.AddNew();
					drv[0] = dbCnColumnNames[i];
					drv[1] = dbCnColumnNames[i];
					// With the same name given twice, the later pair overwrites the earlier one.
					htDBColumns[dbCnColumnNames[i]] = dbEnColumnNames[i];

				}
				cbDBColumn = new ComboBox();
				cbDBColumn.DropDownStyle = ComboBoxStyle.DropDownList;
				cbDBColumn.DisplayMember = "cncolumn";
				cbDBColumn.ValueMember = "cncolumn";
				cbDBColumn.DataSource = dbFieldDV;

				// 生成导入列的数据
				this.importExportBI.FileName = fileName;
				this.importExportBI.TableName = tableName;
				this.importExportBI.KeyField = keyfield;
				this.importExportBI.DBTableName=dbtablename;
				dt = new DataTable("importcolumns");
				dt.Columns.Add("导入列名");
				dt.Columns.Add("数据列名");
				dt.Columns.Add("数据类型");
				this.importFieldDV = dt.DefaultView;
				System.Data.DataView tempView = importExportBI.ImportFieldDataView;
				// When the business object has no column list for the file or sheet, the dialog
				// closes instead of showing an empty grid.
				if(tempView==null)
				{
					this.Close();
					return;
				}
				for (int i=0;i<tempView.Count;i++)
				{
					drv = importFieldDV.AddNew();
					drv[0] = tempView[i]["ColumnName"];
					// A sheet column whose header equals a database display name is preselected.
					// For example, a header that matches an entry in DBCnColumnNames maps to that
					// entry, and any other header starts blank.
					if(htDBColumns[tempView[i]["ColumnName"].ToString()]!=null)
						drv[1] = tempView[i]["ColumnName"];
					else
						drv[1] = "";
					drv[2] = tempView[i]["DataType"];
				}
				dgImportColumn.DataSource = importFieldDV;
				dgImportColumn.SetColumnControl("数据列名",cbDBColumn);
				SetDataGridStyle();

				// Insert mode shows the insert button, update mode the update button.
				btnImportInsert.Visible = bInsert;
				btnImport.Visible = !bInsert;
			}
			catch(System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void initInfo()
		{
			try
			{
				deptTreedv =this.departmentBI.QueryByCondition(null);			
				
				tvDept.TextFieldName="deptname";
				tvDept.IDFieldName="deptid";
				tvDept.ParentFieldName="parentdeptid";
				tvDept.OrderFieldName="ordernumber";
				tvDept.DataSource=deptTreedv;		
				tvDept.CheckBoxes=false;
				// Selects the root so that IsChooseDept passes by default. An empty tree throws
				// here, and the catch below reports it.
				tvDept.SelectedNode = tvDept.Nodes[0];

		
			}
			catch(System.Exception exp)
			{
				MessageBox.Show(exp.Message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}

		private string GetDeptID()
		{
			string seldeptid = string.Empty;
			try
			{
				// Looks up the top-level department, the one whose parentdeptid is '-1'. It
				// returns the empty string when there is none or the query fails.
				rennenex.business.bi.DepartmentBI deptbi = rennenex.business.ABusinessFactory.BusinessFactory.CreateDepartmentBI();
				deptbi.FireBusinessError += new BusinessErrorEventHandler(OnFireBusinessError);

				string where = "parentdeptid='-1'";
				DataView deptdv=deptbi.QueryByCondition(where);
				if(deptdv!=null && deptdv.Count>0)
				{
					seldeptid=deptdv[0]["deptid"].ToString();
				}
			}
			catch(System.Exception e)
			{
				MessageBox.Show(e.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			return seldeptid;
		}

		private void SetDataGridStyle()
		{
			try
			{
				this.dgImportColumn.CaptionText = "列对应表";
				// InitValues runs once per sheet change, so the style created on the first run is
				// reused after that.
				if(this.dgImportColumn.TableStyles.Count>0){}
				else
				{
					System.Windows.Forms.DataGridTableStyle ts = new System.Windows.Forms.DataGridTableStyle();
					// This must match the DataTable name "importcolumns", or the grid ignores the
					// style.
					ts.MappingName = "importcolumns";
					this.dgImportColumn.TableStyles.Add( ts);
				}
				dgImportColumn.TableStyles[0].AlternatingBackColor = Color.FromArgb(237, 242, 250); 
				dgImportColumn.TableStyles[0].BackColor = Color.GhostWhite;
				dgImportColumn.TableStyles[0].ForeColor = Color.Black; 
				dgImportColumn.TableStyles[0].GridLineColor = Color.FromArgb(128, 128, 128); 
				dgImportColumn.TableStyles[0].HeaderBackColor = Color.FromArgb(241, 242, 240); 
				dgImportColumn.TableStyles[0].HeaderForeColor = Color.Black; 
				dgImportColumn.TableStyles[0].SelectionBackColor = Color.FromArgb(10, 36, 106); 
				dgImportColumn.TableStyles[0].SelectionForeColor = Color.GhostWhite; 

				dgImportColumn.TableStyles[0].GridColumnStyles["导入列名"].Width = 200;
				dgImportColumn.TableStyles[0].GridColumnStyles["数据列名"].Width = 200;
				// A width of zero hides the data type column. The column stays in the view, so it
				// still reaches the business object.
				dgImportColumn.TableStyles[0].GridColumnStyles["数据类型"].Width = 0;


			
			}
			catch(System.Exception exp)
			{
				MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void btnImport_Click(object sender, System.EventArgs e)
		{
			try
			{
					if(!IsChooseDept()) 
					{
						System.Windows.Forms.MessageBox.Show("请选择部门！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
					if(cboName .SelectedIndex <0)
					{
						System.Windows.Forms.MessageBox.Show("请选择要导入数据的表！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
					// The trimmed sheet name is set again right before the call. InitValues stored
					// the untrimmed combo text.
					importExportBI.TableName = cboName.Text.Trim();
				// 生成对应的数据库列名
				for (int i=0;i<importFieldDV.Count;i++)
				{
					// Turns the Chinese name picked in the grid into its English database column.
					// A blank or unmatched choice has no key in htDBColumns, so the cell becomes
					// null. A name already translated by an earlier attempt is kept.
					importFieldDV[i][1] = htDBColumns.ContainsValue(importFieldDV[i][1]) ? importFieldDV[i][1] : htDBColumns[importFieldDV[i][1]];
				}
				// The dialog closes and reports success only when the business call returns true.
				// A false result leaves the translated names in the grid.
				if(importExportBI.UpdateFromExcel(this.importFieldDV))
				{
					bImported = true;
					this.Close();
				}
			}
			catch(System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Only checks that some tree node is selected. It makes no check of which department that
		/// is.
		/// </summary>
		private bool IsChooseDept()
		{
			bool bchoose = false;
			try
			{
				System.Windows.Forms.TreeNode seltn= tvDept.SelectedNode;
				if( seltn!=null)
				{
	
					bchoose = true;
				}
			}
			catch(System.Exception eidc)
			{
				System.Windows.Forms.MessageBox.Show(eidc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return bchoose;
		}

		private void btnImportInsert_Click(object sender, System.EventArgs e)
		{
			try
			{
					if(!IsChooseDept()) 
					{
						System.Windows.Forms.MessageBox.Show("请选择部门！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
					if(cboName .SelectedIndex <0)
					{
						System.Windows.Forms.MessageBox.Show("请选择要导入数据的表！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
					importExportBI.TableName = cboName.Text.Trim();
				// 生成对应的数据库列名
				for (int i=0;i<importFieldDV.Count;i++)
				{
					// Unlike the update path, EndEdit commits each row so that the Select filters
					// in AddFixed see the translated values.
					importFieldDV[i][1] = htDBColumns.ContainsValue(importFieldDV[i][1]) ? importFieldDV[i][1] : htDBColumns[importFieldDV[i][1]];
					importFieldDV[i].EndEdit();
				}
				AddFixed();
				// Commits any grid cell still being edited before the table is copied, so the copy
				// matches what the user sees.
				this.BindingContext[importFieldDV].EndCurrentEdit();
				// Passes the business object a copy of the mapping table rather than the table
				// bound to the grid.
				System.Data.DataView dvCopy =importFieldDV.Table.Copy().DefaultView;
				if(importExportBI.InsertFromExcel(dvCopy))
				{
					bImported = true;
					this.Close();
				}
			}
			catch(System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// For each required column that no sheet column is mapped to, registers a constant column
		/// with the business object. The department ID comes from the selected node; basesalary,
		/// positionpay and servicelength default to "0". The filter reads, for example,
		/// 数据列名='basesalary'.
		/// </summary>
		private void AddFixed()
		{
			try
			{
				if(importFieldDV.Table.Select(importFieldDV.Table.Columns[1].ColumnName + "='deptid'").Length == 0)
				{
					// Assumes the selected node is a DBTreeNode, which the bound tree view
					// supplies. Any other node type throws, and the catch below reports it.
					string seldeptid = ((rennenex.windows.ui.DBTreeNode)this.tvDept.SelectedNode).IDValue.ToString();
					this.importExportBI.AddFixColumn("deptid","字符串类型", seldeptid);
				}
				if(importFieldDV.Table.Select(importFieldDV.Table.Columns[1].ColumnName + "='basesalary'").Length == 0)
				{
					this.importExportBI.AddFixColumn("basesalary","数字类型", "0");
				}
				if(importFieldDV.Table.Select(importFieldDV.Table.Columns[1].ColumnName + "='positionpay'").Length == 0)
				{
					this.importExportBI.AddFixColumn("positionpay","数字类型", "0");
				}
				if(importFieldDV.Table.Select(importFieldDV.Table.Columns[1].ColumnName + "='servicelength'").Length == 0)
				{
					this.importExportBI.AddFixColumn("servicelength","整数类型", "0");
				}
			}
			catch(System.Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnReset_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(cboName .SelectedIndex<0)
				{return;}
				// Re-reads the column list and rewrites the grid rows by index. The mapping cell
				// is reset only where the header matches a database name, and any other mapping is
				// left as it is.
				System.Data.DataView tempView = importExportBI.ImportFieldDataView;
				for (int i=0;i<tempView.Count;i++)
				{
					DataRowView drv = importFieldDV[i];
					drv[0] = tempView[i]["ColumnName"];
					if(htDBColumns[tempView[i]["ColumnName"].ToString()]!=null)
						drv[1] = tempView[i]["ColumnName"];
					drv[2] = tempView[i]["DataType"];
				}
				dgImportColumn.DataSource = importFieldDV;
			}
			catch(System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#region set&&get
		/// <summary>
		/// 是否已导入
		/// </summary>
		public bool IsImported
		{
			set{bImported = value;}
			get{return bImported;}
		}
		public bool IsInsert
		{
			set	{bInsert = value;}
			get	{return bInsert;}
		}
		public string FileName
		{
			set{fileName = value;}
			get{return fileName;}
		}
		public string TableName
		{
			set{tableName = value;}
			get{return tableName;}
		}
		public string KeyField
		{
			get{	return keyfield;}
			set{keyfield = value;}
		}
		public string [] DBCnColumnNames
		{
			get{	return dbCnColumnNames;}
			set{dbCnColumnNames = value;}
		}

		public string DBTableName
		{
			set{dbtablename=value;}
			get{return dbtablename;}
		}
		public string [] DBEnColumnNames
		{
			get{	return dbEnColumnNames;}
			set{dbEnColumnNames = value;}
		}
		#endregion
		//获取异常信息
		private void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			// The business object's OperateInfo is the message text and ErrMsg the caption.
			MessageBox.Show(e.OperateInfo, e.ErrMsg); 
		}

		private void cboName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// A new sheet rebuilds the whole mapping, so any choices made for the previous
				// sheet are lost.
				tableName = cboName.Text;
				InitValues(); 
			}
			catch(System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}


	}
}
