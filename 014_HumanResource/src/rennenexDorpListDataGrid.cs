/*
 * User control with a grid in which the user builds a list of employees by entering employee
 * numbers. On Load it subscribes to business errors and binds an empty employee view, since the
 * "1=2" condition matches no rows. It also makes every column except employeeno unselectable and
 * attaches a dropdown listing all employees. Entering the employeeno cell sends F4 to open the
 * dropdown, and a pick copies the number into the cell. UpdatingCell then rejects duplicates and
 * fills the row's other columns from the employee record. The Enter key is turned into Tab.
 * EmployeeDataView exposes the bound view to the host.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using rennenex.business;
using rennenex.business.majorentity;
using rennenex.business.common;
using rennenex.report;
using humanresource.business.bi;
using humanresource.business;
using ABusinessFactory = humanresource.business.ABusinessFactory;

namespace HumanResource
{
	/// <summary>
	/// rennenexDorpListDataGrid 的摘要说明。
	/// </summary>
	public class rennenexDorpListDataGrid : System.Windows.Forms.UserControl
	{
		private rennenex.windows.ui.janus.JanusDataGrid dgDetail;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		EmployeeBI _employeebi = ABusinessFactory.BusinessFactory.EmployeeBI;

		public rennenexDorpListDataGrid()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.dgDetail = new rennenex.windows.ui.janus.JanusDataGrid();
			((System.ComponentModel.ISupportInitialize)(this.dgDetail)).BeginInit();
			this.SuspendLayout();
			// 
			// dgDetail
			// 
			this.dgDetail.AllowAddNew = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgDetail.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgDetail.AlternatingColors = true;
			this.dgDetail.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(237)), ((System.Byte)(242)), ((System.Byte)(250)));
			this.dgDetail.BackColor = System.Drawing.Color.GhostWhite;
			this.dgDetail.BorderStyle = Janus.Windows.GridEX.BorderStyle.Sunken;
			this.dgDetail.CardColumnHeaderFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
			this.dgDetail.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dgDetail.Cursor = System.Windows.Forms.Cursors.Default;
			this.dgDetail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgDetail.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dgDetail.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.NextCell;
			this.dgDetail.FilterText = "";
			this.dgDetail.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgDetail.GridLineColor = System.Drawing.Color.FromArgb(((System.Byte)(206)), ((System.Byte)(205)), ((System.Byte)(187)));
			this.dgDetail.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(238)), ((System.Byte)(238)));
			this.dgDetail.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(238)), ((System.Byte)(238)));
			this.dgDetail.GroupByBoxInfoText = "把列拖拽到这里进行分组(支持多列)";
			this.dgDetail.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.dgDetail.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(241)), ((System.Byte)(242)), ((System.Byte)(240)));
			this.dgDetail.HeaderFormatStyle.Font = new System.Drawing.Font("Tahoma", 8F);
			this.dgDetail.HeaderFormatStyle.ForeColor = System.Drawing.Color.Black;
			this.dgDetail.IsShowOrder = false;
			this.dgDetail.Location = new System.Drawing.Point(0, 0);
			this.dgDetail.ModuleName = "";
			this.dgDetail.Name = "dgDetail";
			this.dgDetail.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
			this.dgDetail.RecordNavigator = true;
			this.dgDetail.RecordNavigatorText = "记录:|到";
			this.dgDetail.ReportFooter = "";
			this.dgDetail.ReportHeader = "";
			this.dgDetail.ReportModuleName = "";
			this.dgDetail.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgDetail.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.dgDetail.Size = new System.Drawing.Size(576, 256);
			this.dgDetail.TabIndex = 3;
			this.dgDetail.ThemedAreas = Janus.Windows.GridEX.ThemedArea.None;
			this.dgDetail.CurrentCellChanged += new System.EventHandler(this.dgDetail_CurrentCellChanged);
			this.dgDetail.UpdatingCell += new Janus.Windows.GridEX.UpdatingCellEventHandler(this.dgDetail_UpdatingCell);
			// 
			// rennenexDorpListDataGrid
			// 
			this.Name = "rennenexDorpListDataGrid";
			this.Size = new System.Drawing.Size(576, 256);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rennenexDorpListDataGrid_KeyPress);
			this.Load += new System.EventHandler(this.rennenexDorpListDataGrid_Load);
			this.Controls.Add(this.dgDetail);
			((System.ComponentModel.ISupportInitialize)(this.dgDetail)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Returns whatever view is currently bound, including a fresh empty one after
		/// ResetGridDataSource is assigned.
		/// </summary>
		public DataView EmployeeDataView
		{
			get
			{ 
				return (DataView)dgDetail.DataSource;
			}
		}
		/// <summary>
		/// 重新设置数据集
		/// </summary>
		public DataView ResetGridDataSource
		{
		
			// The assigned value is ignored: any assignment rebinds the grid to a new empty
			// employee view, clearing the entered rows.
			set
			{
				dgDetail.DataSource = _employeebi.QuerySimpleByCondition("1=2");
			}
		}

		#region 刷新员工相关信息
		/// <summary>
		/// 根据输入的工号刷新员工相关信息
		/// </summary>
		private bool UpdateAdjustCause(Janus.Windows.GridEX.UpdatingCellEventArgs e)
		{
			try
			{
				string employeeNo = e.Value.ToString();
				// The same quote-doubled condition is used both for the duplicate check on the
				// grid's table and for the database lookup.
				string condition = "employeeno='"+employeeNo.Replace("'","''")+"'";
				DataView dv = (DataView)dgDetail.DataSource;
			
				DataRow[] oldRows = dv.Table.Select(condition);
				if( oldRows.Length > 0)
				{
					MessageBox.Show("输入的工号重复!","输入失败");
					return false;
				}

				DataView employeeDV = this._employeebi.QuerySimpleByCondition(condition);
				// An empty number or an unknown employee still returns true, so the edit is
				// accepted without filling the other columns.
				if( employeeNo != null && employeeNo.Length >0 && employeeDV != null && employeeDV.Count>0 )
				{
					// Copies every grid column, by its DataMember, from the first matching
					// employee record into the current row.
					for(int i=0;i<dgDetail.Tables[0].Columns.Count;i++)
					{
						string columnName = dgDetail.Tables[0].Columns[i].DataMember;
						dgDetail.SetValue(columnName,employeeDV[0][columnName].ToString());
					}
					return true;
				}
				return true;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误");
				return false;
			}
		}
		#endregion

		/// <summary>
		/// 初始化数据
		/// </summary>
		private void InitValues()
		{
			// DesignMode keeps the designer from querying the database.
			if(!this.DesignMode)
			{
				DataView dv = _employeebi.QuerySimpleByCondition("1=2");
				dv.Table.TableName = "v_simpleemployeewithmultidept";
				dgDetail.DataSource = dv;
				dgDetail.RetrieveStructure(false);
	
				InitDataGridStyle();
			}
		}

		/// <summary>
		/// 初始化表格样式
		/// </summary>
		private void InitDataGridStyle()
		{
			Janus.Windows.GridEX.GridEXTable gridTable = dgDetail.RootTable;
			for(int i = 0;i<gridTable.Columns.Count;i++)
			{
				gridTable.Columns[i].Selectable = false;
			}
			gridTable.Columns["employeeno"].Selectable = true;

			// A null condition lists all employees in the dropdown, keyed and displayed by
			// employee number.
			Janus.Windows.GridEX.GridEXDropDown dropDown = dgDetail.AddDropDown("employeeno",this._employeebi.QuerySimpleByCondition(null),"employeeno","employeeno","员工工号");
			dropDown.SelectionChanged += new System.EventHandler(this.employeeno_SelectionChanged);
		}

		private void rennenexDorpListDataGrid_Load(object sender, System.EventArgs e)
		{
			this._employeebi.FireBusinessError +=new BusinessErrorEventHandler(_bi_FireBusinessError);
			InitValues();
		}

		/// <summary>
		/// Business 内部错误通知
		/// </summary>
		private void _bi_FireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg,e.OperateInfo);   
		}

		private void employeeno_SelectionChanged(object sender, System.EventArgs e)
		{
			try
			{
				Janus.Windows.GridEX.GridEXDropDown dropDown = (Janus.Windows.GridEX.GridEXDropDown)sender;
				object getValue = dropDown.GetValue("employeeno");
				if( getValue != null )
				{
					dgDetail.SetValue("employeeno", getValue);
				}
				else
				{
					// With nothing selected the cell is set to 0; errors from SetValue are
					// swallowed.
					dgDetail.SetValue("employeeno",0);
				}
			}
			catch
			{
			}
		}

		private void dgDetail_UpdatingCell(object sender, Janus.Windows.GridEX.UpdatingCellEventArgs e)
		{
			if( e.Column.Key == "employeeno" )
			{
				// A false result cancels the edit, so a duplicate or failed lookup leaves the
				// cell's previous value.
				if(!UpdateAdjustCause(e))
					e.Cancel = true;
			}
		}

		private void rennenexDorpListDataGrid_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if( e.KeyChar == '\r')
			{
				e.Handled = true;
				System.Windows.Forms.SendKeys.Send("{TAB}");
			}
		}

		private void dgDetail_CurrentCellChanged(object sender, System.EventArgs e)
		{
			if( dgDetail.CurrentColumn != null && dgDetail.CurrentColumn.Key == "employeeno" )
			{
				// F4 opens the cell's dropdown, so employees can be picked without the mouse.
				System.Windows.Forms.SendKeys.Send("{F4}");
			}
		}
	}
}
