/*
 * Lets the user import employee bank accounts from a sheet of an Excel file into the bank account
 * table. The caller sets FileName before showing the form; on load the sheet list is filled, and
 * choosing a sheet runs InitValues, which rebuilds the mapping grid pairing each Excel column with
 * a system column, auto-matching headers equal to a system Chinese name. Import reads the mapped
 * columns and renames them to system names. It resolves each work number to an employee id, then
 * deletes those employees' existing accounts and inserts the new rows between BeginTransaction and
 * EndTransaction. IsImported reports success to the caller.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.IO;

using rennenex.report;
using rennenex.db;
using rennenex.business;
using rennenex.compsummarylib;
using rennenex.windows.ui.janus;

using humanresource.business.bi;
using static humanresource.business.ABusinessFactory;

namespace salaryui.standard
{
	/// <summary>
	/// BankAccountImportForm 的摘要说明。
	/// </summary>
	public class BankAccountImportForm : Form
	{
		#region 私有属性
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button btnImportInsert;
		private System.Windows.Forms.ComboBox cboName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ComboBox cmbWorkno;
		private System.Windows.Forms.Label label2;
		private rennenex.windows.ui.janus.JanusDataGrid dgMain;

		//导入的Excel表列
		System.Data.DataView _importFieldDV = null;
		//sql数据库表列
		System.Data.DataView _dbFieldDV = null;

		//导入是否成功
		private bool bImported = false;

		//excel 文件名
		private string _excelFileName = null;

		//excel 表单名
		private string _excelTableName = null;
		#endregion



		/// <summary>
		/// Its FireBusinessError is routed to OnFireBusinessError by the constructor, so errors the
		/// business object raises reach the user as message boxes.
		/// </summary>
		private BankAccountBI _bankaccountBI = BusinessFactory.CreateBankAccountBI();

		private string dbtablename = string.Empty;	//用于记录目标表名
		#region 构体函数
		public BankAccountImportForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			//注册事件监听
			_bankaccountBI.FireBusinessError+=new BusinessErrorEventHandler(OnFireBusinessError);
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
		#endregion

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.btnImportInsert = new System.Windows.Forms.Button();
			this.cboName = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.dgMain = new rennenex.windows.ui.janus.JanusDataGrid();
			this.cmbWorkno = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
			this.SuspendLayout();
			// 
			// btnImportInsert
			// 
			this.btnImportInsert.BackColor = System.Drawing.SystemColors.Control;
			this.btnImportInsert.Location = new System.Drawing.Point(448, 8);
			this.btnImportInsert.Name = "btnImportInsert";
			this.btnImportInsert.Size = new System.Drawing.Size(72, 23);
			this.btnImportInsert.TabIndex = 14;
			this.btnImportInsert.Text = "导入";
			this.btnImportInsert.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// cboName
			// 
			this.cboName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboName.Location = new System.Drawing.Point(104, 8);
			this.cboName.Name = "cboName";
			this.cboName.Size = new System.Drawing.Size(120, 20);
			this.cboName.TabIndex = 16;
			this.cboName.SelectedIndexChanged += new System.EventHandler(this.cboName_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(91, 17);
			this.label1.TabIndex = 17;
			this.label1.Text = "请选择表单名：";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.cmbWorkno);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.cboName);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.btnImportInsert);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(554, 40);
			this.panel2.TabIndex = 18;
			// 
			// dgMain
			// 
			this.dgMain.AlternatingColors = true;
			this.dgMain.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(237)), ((System.Byte)(242)), ((System.Byte)(250)));
			this.dgMain.BackColor = System.Drawing.Color.GhostWhite;
			this.dgMain.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
			this.dgMain.Cursor = System.Windows.Forms.Cursors.Default;
			this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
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
			this.dgMain.Location = new System.Drawing.Point(0, 40);
			this.dgMain.Name = "dgMain";
			this.dgMain.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
			this.dgMain.RecordNavigatorText = "记录:|到";
			this.dgMain.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgMain.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.dgMain.Size = new System.Drawing.Size(554, 335);
			this.dgMain.TabIndex = 20;
			this.dgMain.ThemedAreas = Janus.Windows.GridEX.ThemedArea.None;
			// 
			// cmbWorkno
			// 
			this.cmbWorkno.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbWorkno.Location = new System.Drawing.Point(312, 9);
			this.cmbWorkno.Name = "cmbWorkno";
			this.cmbWorkno.Size = new System.Drawing.Size(128, 20);
			this.cmbWorkno.TabIndex = 19;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(232, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 23);
			this.label2.TabIndex = 18;
			this.label2.Text = "工号对应列：";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label2.Click += new System.EventHandler(this.label2_Click);
			// 
			// BankAccountImportForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(554, 375);
			this.Controls.Add(this.dgMain);
			this.Controls.Add(this.panel2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BankAccountImportForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "员工银行账号导入";
			this.Load += new System.EventHandler(this.BankAccountImportForm_Load);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region 私有属性定义
		/// <summary>
		/// 获得或者设置是否导入成功
		/// </summary>
		public bool IsImported
		{
			set
			{
				bImported = value;
			}

			get
			{
				return bImported;
			}

		}

		/// <summary>
		/// 获得或者设置excel文件名
		/// </summary>
		public string FileName
		{
			set
			{
				_excelFileName = value;
			}

			get
			{
				return _excelFileName;
			}

		}

		/// <summary>
		/// 获得或者设置源表名
		/// </summary>
		public string TableName
		{
			set
			{
				_excelTableName = value;
			}

			get
			{
				return _excelTableName;
			}

		}
		#endregion

#region 初始化
		/// <summary>
		/// Setting SelectedIndex to 0 raises cboName_SelectedIndexChanged, so the first sheet's
		/// columns are loaded as soon as the list is filled; a missing file leaves the list and
		/// grid empty.
		/// </summary>
		private void InitTableList()
		{
			
			//---------------------------
			//初始化excel文件中数据表
			//---------------------------
			this.cboName.Items.Clear();

			if( File.Exists( _excelFileName ) )
			{
				DataTable dt = DBAccessFactory.GetExcelAccess( _excelFileName ).QueryTables().Table;

				foreach(DataRow Row in dt.Rows)
				{						
					// Column 2 of the tables list is TABLE_NAME, the sheet name followed by $.
					this.cboName.Items.Add( Row[2].ToString().Trim() );
				}
			}

			if( this.cboName.Items.Count > 0)
			{
				this.cboName.SelectedIndex = 0;
			}		
		}


		/// <summary>
		/// 初始化DataGrid
		/// </summary>
		private void InitDataGrid()
		{

			System.Data.DataTable dt = new System.Data.DataTable("EmployeeImporter");
			//excel 列
			dt.Columns.Add("导入的Excel属性");
			dt.Columns.Add("对应的系统属性");
			dt.Columns.Add("数据类型");
			
			

			// Rebuilding the table here means each sheet change starts with an empty mapping, and
			// InitValues must call this before AddDropDown so the grid has its columns.
			_importFieldDV = dt.DefaultView ;

			
			this.dgMain.DataSource = _importFieldDV;
			dgMain.RetrieveStructure();
			
			// The Excel name is read-only for the user, and the data type is kept only for
			// reference.
			this.dgMain.RootTable.Columns["导入的Excel属性"].Selectable = false;
			this.dgMain.RootTable.Columns["数据类型"].Visible = false;
		}

		/// <summary>
		/// 初始化属性值
		/// </summary>
		private void InitValues()
		{
			try
			{
				//初始化系统支持的列
				System.Data.DataTable dtDB = new System.Data.DataTable("EmployeeColumns");
				dtDB.Columns.Add("中文名");
				dtDB.Columns.Add("英文名");

				_dbFieldDV = dtDB.DefaultView;
				System.Data.DataRowView drv = null;

				// Blank first entry lets a user unmap a column; Import skips rows whose mapping is
				// empty.
				drv = _dbFieldDV.AddNew();
				drv[0] = "";
				drv[1] = "";
				drv.EndEdit();

				// CnColumn and EnColumn are read by the same index, so the two arrays must stay in
				// matching order.
				int iCol = humanresource.business.bi.BankAccountEnColumn.Columns.Length;
				for(int i=0;i<iCol;i++)
				{
					//不支持导入的系统属性
					if( humanresource.business.bi.BankAccountEnColumn.Columns[i].Equals("bankaccountid") ||
						humanresource.business.bi.BankAccountEnColumn.Columns[i].Equals("employeeid") )
					{
						continue;
					}

					drv = _dbFieldDV.AddNew();
					drv[0] = humanresource.business.bi.BankAccountCnColumn.Columns[i];
					drv[1] = humanresource.business.bi.BankAccountEnColumn.Columns[i];
					drv.EndEdit();
				}
				//-------------------------------------------------------------------

				//初始化Excel的列
				System.Data.DataView dvExcel;
				try
				{
					IExcelAccess excelAccess = DBAccessFactory.GetExcelAccess( this._excelFileName );

					
					dvExcel = excelAccess.QueryFieldDataView( this._excelTableName );
					this.cmbWorkno.DisplayMember = "ColumnName";
					this.cmbWorkno.ValueMember = "ColumnName";
					this.cmbWorkno.DataSource = dvExcel;
				}
				catch(Exception ex)
				{
					MessageBox.Show( ex.Message,"取得Excel表单定义失败");
					return ;
				}

				// A null field list closes the dialog instead of showing an empty mapping.
				if(dvExcel == null)
				{
					this.Close();
				}
				else
				{
					InitDataGrid();

					dgMain.AddDropDown("对应的系统属性",this._dbFieldDV,"英文名","中文名","对应的系统属性");
					
					System.Data.DataRowView newdrv = null;
					for(int i=0; i<dvExcel.Count; i++ )
					{
						newdrv = _importFieldDV.AddNew();
						
						newdrv[0] = dvExcel[i]["ColumnName"];						
						// Auto-mapping: an Excel header equal to a system Chinese name is preset
						// to that column's English name. Quotes are doubled for the filter, so a
						// header O'Brien becomes 中文名='O''Brien'.
						System.Data.DataRow[] rows = _dbFieldDV.Table.Select("中文名='" 
							+ dvExcel[i]["ColumnName"].ToString().Replace("'", "''") + "'");
						if( rows.Length > 0 )
							newdrv[1] = rows[0][1];
						else
							newdrv[1] = "";

						newdrv[2] = dvExcel[i]["DataType"];

						newdrv.EndEdit();
					} //end for
				}

			}
			catch( Exception e )
			{
				MessageBox.Show( e.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop );
				return;
			}

		}
#endregion


		private void Import(bool bInsert)
		{


			
			try
			{      
				//------------------------------------------------
				//从excel取得记录
				System.Data.DataView excelDv ;
				try
				{
					// The work-number column is required because every row is matched to an
					// employee through it.
					if ( this.cmbWorkno.Text.Trim().Length == 0)
					{
						System.Windows.Forms.MessageBox.Show("请在对应的系统列中选中员工工号和帐号对应列！","导入失败" );
						return;
					}
					
					IExcelAccess excelAccess = DBAccessFactory.GetExcelAccess( this._excelFileName );

										
					// The query selects the work-number column plus each mapped column in
					// brackets, e.g. columns A and B mapped gives select No,[A],[B] from
					// [Sheet1$].
					string  sql = "select " + cmbWorkno.Text ;
					for(int i=0;i<this._importFieldDV.Count;i++)
					{
						if( this._importFieldDV[i][1].ToString().Length != 0 )
						{
							sql += ",[" + _importFieldDV[i][0].ToString() + "]"; 
						}						
					}
					sql += " from [" + this._excelTableName + "]";
					excelDv = excelAccess.QueryDataView( sql,"员工信息");

					//重置列名
					for(int i=0;i<this._importFieldDV.Count;i++)
					{
						if( this._importFieldDV[i][1].ToString().Length != 0 )
						{
							string oldName = this._importFieldDV[i][0].ToString();
							string newName = this._importFieldDV[i][1].ToString();
							excelDv.Table.Columns[oldName].ColumnName = newName;
						}						
					}				
				}
				catch( Exception ed )
				{
					System.Windows.Forms.MessageBox.Show(ed.Message,"导入失败" );
					return ;
				}
								 
				excelDv.Table.Columns.Add("bankaccountid");
				excelDv.Table.Columns.Add("employeeid");
				// Sorting by work number places equal numbers next to each other, so comparing
				// each row with the previous one finds every duplicate.
				excelDv.Sort = this.cmbWorkno.Text;
				
				
				//------------------------------------------------
				//修改员工编号为员工
				humanresource.business.bi.EmployeeBI employeeBI
					= humanresource.business.ABusinessFactory.BusinessFactory.EmployeeBI;
				string employeeno = "";
				for(int i=0; i<excelDv.Count ;i++)
				{
					
					//***************************************************************************

					if( excelDv[i][this.cmbWorkno.Text].ToString().Length == 0)
					{
						// Rows with no work number are skipped and keep an empty employeeid.
						continue;
					}

					if( employeeno == excelDv[i][this.cmbWorkno.Text].ToString() )
					{
						System.Windows.Forms.MessageBox.Show("导入的记录有员工工号重复!","导入失败" );
						return ;
					}
					
					employeeno = excelDv[i][this.cmbWorkno.Text].ToString();

					//***************************************************************************
					//写入员工编号
					employeeBI.EMPLOYEENO = employeeno ;
					//读出员工编号相同的记录
					if( employeeBI.RetrieveByEmployeeNo() )
					{
						excelDv[i]["employeeid"] = employeeBI.IDValue ;
					}
				}
				
				bool bRet = false;
				// Each matched employee's old accounts are deleted before the insert, so an import
				// replaces rather than adds; the InsertRows result is passed to EndTransaction.
				DBAccessFactory.GetDBAccess().BeginTransaction();
				for(int i=0; i<excelDv.Count ;i++)
				{
					//删除同一员工的账号记录
					this._bankaccountBI.DeleteByCondition("employeeid='"+excelDv[i]["employeeid"].ToString().Replace("'", "''")+"'");
				}
				
				
				bRet = this._bankaccountBI.InsertRows( excelDv );
				DBAccessFactory.GetDBAccess().EndTransaction(bRet);
				if( bRet )
				{	           	
					this.bImported = true ;
					if( System.Windows.Forms.MessageBox.Show("导入成功,是否关闭?","导入数据",
						MessageBoxButtons.YesNo) == DialogResult.Yes )
					{
						this.Close();
					}
				}
		
			}
			catch( Exception e )
			{
				MessageBox.Show( e.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop );
				return;
			}   
		}

		/// <summary>
		/// InitDataGrid runs first so the grid has its columns before InitTableList triggers the
		/// first sheet load.
		/// </summary>
		private void BankAccountImportForm_Load(object sender, System.EventArgs e)
		{

			//初始化datagrid
			InitDataGrid();			
			InitTableList();
		}
		
		private void btnImport_Click(object sender, System.EventArgs e)
		{
			Import(true);
		}


		private void OnFireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			System.Windows.Forms.MessageBox.Show(e.OperateInfo, e.ErrMsg);
		}
		
		/// <summary>
		/// The chosen sheet becomes the source table for both the column list and the Import query.
		/// </summary>
		private void cboName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
			try
			{
				this._excelTableName = this.cboName.Text ;
				
				InitValues();      
			}
			catch( Exception e1 )
			{
				MessageBox.Show( e1.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop );
				return;
			}   
		}
		
		private void label2_Click(object sender, System.EventArgs e)
		{
		
		}
		
		

	}
}
