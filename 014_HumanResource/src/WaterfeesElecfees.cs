/*
 * Builds the monthly dormitory water and electricity fee sheet for the month picked in dtpMonth.
 * The 生成 button only displays the fee rows from the room-fees business object in the grid. The 审核
 * button runs the same query and saves each row as a fee detail. It then saves per-employee totals
 * taken from those details. The business-object fields act as reusable record buffers: each
 * property is set and then Insert is called once per row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using static humanresource.business.ABusinessFactory;
using rennenex.windows;
using humanresource.util;
using rennenex.business;
using humanresource.tool;
namespace HumanResource
{
	/// <summary>
	/// 员工住宿水电费明细。
	/// </summary>
	public class WaterfeesElecfees : rennenex.windows.DockContentEx
	{
		private System.Windows.Forms.GroupBox	查询;
		private rennenex.windows.ui.janus.JanusDataGrid dgMain;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.DateTimePicker dtpMonth;
		private System.Windows.Forms.Button btnOk;
		/// <summary>
		/// Supplies the month's fee rows for both buttons, so display and audit read the same
		/// query.
		/// </summary>
		private humanresource.business.bi.RoomFeesBI _roomfeesBI = humanresource.business.ABusinessFactory.BusinessFactory.CreateRoomFeesBI();	
		/// <summary>
		/// Holds one detail record at a time; its properties are overwritten for every source row
		/// before each Insert.
		/// </summary>
		private humanresource.business.bi.WaterelecfeesBI _waterelecfeesbi = humanresource.business.ABusinessFactory.BusinessFactory.CreateWaterelecfeesBI();
		private humanresource.business.bi.EmployeeFeesBI _employeefeesbi = humanresource.business.ABusinessFactory.BusinessFactory.CreateEmployeeFeesBI();
		private System.Windows.Forms.Button button1;
		private rennenex.windows.ui.common.rennenexCaption xbCaption;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent must run first: it creates the controls and wires the Load and
		/// button Click handlers.
		/// </summary>
		public WaterfeesElecfees()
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
				if( components != null )
					components.Dispose();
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
			this.查询 = new System.Windows.Forms.GroupBox();
			this.button1 = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.label29 = new System.Windows.Forms.Label();
			this.dtpMonth = new System.Windows.Forms.DateTimePicker();
			this.dgMain = new rennenex.windows.ui.janus.JanusDataGrid();
			this.xbCaption = new rennenex.windows.ui.common.rennenexCaption();
			this.查询.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
			this.SuspendLayout();
			// 
			// 查询
			// 
			this.查询.Controls.Add(this.button1);
			this.查询.Controls.Add(this.btnOk);
			this.查询.Controls.Add(this.label29);
			this.查询.Controls.Add(this.dtpMonth);
			this.查询.Dock = System.Windows.Forms.DockStyle.Top;
			this.查询.Location = new System.Drawing.Point(0, 19);
			this.查询.Name = "查询";
			this.查询.Size = new System.Drawing.Size(928, 64);
			this.查询.TabIndex = 0;
			this.查询.TabStop = false;
			this.查询.Text = "查询";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(312, 32);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 69;
			this.button1.Text = "审核";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(224, 32);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 68;
			this.btnOk.Text = "生成";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(16, 32);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(42, 17);
			this.label29.TabIndex = 53;
			this.label29.Text = "月份：";
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dtpMonth
			// 
			this.dtpMonth.CustomFormat = "yyyy-MM";
			this.dtpMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpMonth.Location = new System.Drawing.Point(64, 32);
			this.dtpMonth.Name = "dtpMonth";
			this.dtpMonth.Size = new System.Drawing.Size(144, 21);
			this.dtpMonth.TabIndex = 52;
			// 
			// dgMain
			// 
			this.dgMain.AcceptsEscape = false;
			this.dgMain.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgMain.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.dgMain.AlternatingColors = true;
			this.dgMain.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(237, 242, 250);
			this.dgMain.BackColor = System.Drawing.Color.GhostWhite;
			this.dgMain.BorderStyle = Janus.Windows.GridEX.BorderStyle.FixedSingle;
			this.dgMain.CardColumnHeaderFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
			this.dgMain.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dgMain.Cursor = System.Windows.Forms.Cursors.Default;
			this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgMain.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dgMain.FilterText = "";
			this.dgMain.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.dgMain.GridLineColor = System.Drawing.Color.FromArgb(206, 205, 187);
			this.dgMain.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.dgMain.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.dgMain.GroupByBoxInfoText = "把列拖拽到这里进行分组(支持多列)";
			this.dgMain.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.dgMain.GroupTotals = Janus.Windows.GridEX.GroupTotals.ExpandedOnly;
			this.dgMain.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(241, 242, 240);
			this.dgMain.HeaderFormatStyle.Font = new System.Drawing.Font("Tahoma", 8F);
			this.dgMain.HeaderFormatStyle.ForeColor = System.Drawing.Color.Black;
			this.dgMain.IsShowOrder = false;
			this.dgMain.Location = new System.Drawing.Point(0, 83);
			this.dgMain.ModuleName = "";
			this.dgMain.Name = "dgMain";
			this.dgMain.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
			this.dgMain.RecordNavigator = true;
			this.dgMain.RecordNavigatorText = "记录:|到";
			this.dgMain.ReportFooter = "";
			this.dgMain.ReportHeader = "";
			this.dgMain.ReportModuleName = "";
			this.dgMain.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgMain.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.dgMain.Size = new System.Drawing.Size(928, 423);
			this.dgMain.TabIndex = 8;
			this.dgMain.ThemedAreas = Janus.Windows.GridEX.ThemedArea.None;
			this.dgMain.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
			// 
			// xbCaption
			// 
			this.xbCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.xbCaption.Location = new System.Drawing.Point(0, 0);
			this.xbCaption.Name = "xbCaption";
			this.xbCaption.Size = new System.Drawing.Size(928, 19);
			this.xbCaption.TabIndex = 198;
			// 
			// WaterfeesElecfees
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(928, 506);
			this.Controls.Add(this.dgMain);
			this.Controls.Add(this.查询);
			this.Controls.Add(this.xbCaption);
			this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Name = "WaterfeesElecfees";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "员工住宿费用明细";
			this.Load += new System.EventHandler(this.WaterfeesElecfees_Load);
			this.查询.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Display only; nothing is written.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// The picker uses the custom format yyyy-MM, so this text is the month key used in
			// every query and filter below.
			string monthstr = this.dtpMonth.Text.ToString();
			System.Data.DataView dat = this._roomfeesBI.GetWaterfeesElecfees(monthstr);
			this.dgMain.DataSource = dat;
			// Rebuilds the grid columns from the new DataView, so the columns always follow
			// whatever fields the query returns.
			this.dgMain.RetrieveStructure();
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			string monthstr = this.dtpMonth.Text.ToString();
			System.Data.DataView dat = this._roomfeesBI.GetWaterfeesElecfees(monthstr);
			// An empty or null result ends the audit silently, with no message.
			if(dat!=null && dat.Count>0)
			{
				// Quotes are doubled so that a quote in the month text stays inside the SQL
				// literal.
				string whstr = "monthname='" + monthstr.ToString().Replace("'", "''") + "'";
				string employeefeeswhstr = "EMPLOYEEFEESMONTH='" + monthstr.ToString().Replace("'", "''") + "'";
				// If employee fee totals for this month already exist, the month is treated as
				// audited, and the handler stops before anything is deleted or inserted.
				System.Data.DataView sdata = this._employeefeesbi.QueryByCondition(employeefeeswhstr);
				if(sdata!=null && sdata.Count>0)
				{
					MessageBox.Show("本月已经审核水电费明细");
					return;
				}
				// Removes earlier details for the month, so running the audit again replaces the
				// rows instead of duplicating them.
				this._waterelecfeesbi.DeleteByCondition(whstr);
				for(int i = 0;i<dat.Table.Rows.Count;i++)
				{
					this._waterelecfeesbi.MONTHNAME = dat.Table.Rows[i]["monthname"].ToString();
					this._waterelecfeesbi.STARTDATE = dat.Table.Rows[i]["startdate"].ToString();
					this._waterelecfeesbi.ENDDATE = dat.Table.Rows[i]["enddate"].ToString();
					this._waterelecfeesbi.ROOMNO = dat.Table.Rows[i]["roomno"].ToString();
					this._waterelecfeesbi.DORMITORYNAME = dat.Table.Rows[i]["dormitoryname"].ToString();
					this._waterelecfeesbi.BEDNO = dat.Table.Rows[i]["bedno"].ToString();
					// The detail keeps the employee number; the totals below map it back to the
					// employee's id through the same query rows.
					this._waterelecfeesbi.EMPLOYEENO = dat.Table.Rows[i]["employeeno"].ToString();
					this._waterelecfeesbi.EMPLOYEENAME = dat.Table.Rows[i]["employeename"].ToString();
					this._waterelecfeesbi.WATERMETERSTART = dat.Table.Rows[i]["WATERMETERSTART"].ToString();
					this._waterelecfeesbi.WATERMETEREND = dat.Table.Rows[i]["WATERMETEREND"].ToString();
					this._waterelecfeesbi.WATERPRICE = dat.Table.Rows[i]["WATERPRICE"].ToString();
					this._waterelecfeesbi.WATERFEES = dat.Table.Rows[i]["WATERFEES"].ToString();
					this._waterelecfeesbi.ELECMETERSTART = dat.Table.Rows[i]["ELECMETERSTART"].ToString();
					this._waterelecfeesbi.ELECMETEREND = dat.Table.Rows[i]["ELECMETEREND"].ToString();
					this._waterelecfeesbi.ELECPRICE = dat.Table.Rows[i]["ELECPRICE"].ToString();
					this._waterelecfeesbi.ELECFEES = dat.Table.Rows[i]["ELECFEES"].ToString();
					this._waterelecfeesbi.MANAGEFEES = dat.Table.Rows[i]["MANAGEFEES"].ToString();
					this._waterelecfeesbi.DESCRIPTION = dat.Table.Rows[i]["DESCRIPTION"].ToString();
					// These source column names differ in case from the properties; the DataRow
					// lookup relies on the column names as spelled here.
					this._waterelecfeesbi.WATERFEESALLOWANCE = dat.Table.Rows[i]["WATERFEESallowance"].ToString();
					this._waterelecfeesbi.ELECPRICESALLOWANCE = dat.Table.Rows[i]["ELECPRICESallowance"].ToString();
					this._waterelecfeesbi.SUMMONEY = dat.Table.Rows[i]["summoney"].ToString();
					this._waterelecfeesbi.ROOMID = dat.Table.Rows[i]["roomid"].ToString();
					this._waterelecfeesbi.DORMITORYID = dat.Table.Rows[i]["dormitoryid"].ToString();
					this._waterelecfeesbi.BEDID = dat.Table.Rows[i]["bedid"].ToString();
					this._waterelecfeesbi.DEDUCTWATERFEE = dat.Table.Rows[i]["deductwaterfee"].ToString();
					this._waterelecfeesbi.DEDUCTELECPRICE = dat.Table.Rows[i]["deductelecprice"].ToString();
					this._waterelecfeesbi.COMPENSATE = dat.Table.Rows[i]["compensate"].ToString();
					this._waterelecfeesbi.Insert();
				}
				// Totals are computed after the detail inserts, so they include the rows just
				// written; calling this before the loop would total stale data.
				System.Data.DataView sumdat = this._waterelecfeesbi.GetSumWaterElecfees(monthstr);
				if(sumdat!=null && sumdat.Count>0)
				{
					string summonthstr = "EMPLOYEEFEESMONTH='" + monthstr.ToString().Replace("'", "''") + "'";
					// Clears the month's employee totals before inserting new ones, so each month
					// keeps one set.
					this._employeefeesbi.DeleteByCondition(summonthstr);
					for(int i = 0;i<sumdat.Table.Rows.Count;i++)
					{
						this._employeefeesbi.EMPLOYEEFEESMONTH = sumdat.Table.Rows[i]["MONTHNAME"].ToString();;
						// ISNULL makes a null employee number match an empty string. [0] takes the
						// first detail row for that employee. If no row matches, indexing the
						// empty result throws.
						this._employeefeesbi.EMPLOYEEID = dat.Table.Select("ISNULL(employeeno,'')='" + sumdat.Table.Rows[i]["employeeno"].ToString().Replace("'", "''") + "'")[0]["employeeid"].ToString();
						this._employeefeesbi.ELECFEES = sumdat.Table.Rows[i]["ELECFEES"].ToString();
						this._employeefeesbi.WATERFEES = sumdat.Table.Rows[i]["WATERFEES"].ToString();
						this._employeefeesbi.MANAGEFEES = sumdat.Table.Rows[i]["MANAGEFEES"].ToString();
						this._employeefeesbi.WATERFEESALLOWANCE = sumdat.Table.Rows[i]["WATERFEESALLOWANCE"].ToString();
						this._employeefeesbi.ELECPRICESALLOWANCE = sumdat.Table.Rows[i]["ELECPRICESALLOWANCE"].ToString();
						this._employeefeesbi.DEDUCTWATERFEE = sumdat.Table.Rows[i]["deductwaterfee"].ToString();
						this._employeefeesbi.DEDUCTELECPRICE = sumdat.Table.Rows[i]["deductelecprice"].ToString();
						this._employeefeesbi.COMPENSATE = sumdat.Table.Rows[i]["compensate"].ToString();
						this._employeefeesbi.Insert();
					}
				}
				// Shown only after both insert passes complete.
				MessageBox.Show("水电费明细审核成功");
			}
		}

		private void WaterfeesElecfees_Load(object sender, System.EventArgs e)
		{
			// Binds the caption bar to this form once it has loaded.
			this.xbCaption.SetParent(this);
			// Set at load time because the designer leaves both names empty.
			this.dgMain.ModuleName = "后勤管理";
			this.dgMain.ReportModuleName = "费用明细";
		}
	}
}
