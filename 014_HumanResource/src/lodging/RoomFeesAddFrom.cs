/*
 * Lets a user pick a month, generate a grid of per-room water and electricity fee rows, and save
 * them as that month's room fee records. The generate button first queries employee fee records
 * for the month and stops if any exist. Otherwise it loads rows from the water/electricity
 * business object into the grid and remembers the month in _generatedMonth. The save button then
 * removes that month's room fee rows and inserts one record per grid row, using the remembered
 * month, so generate must run before save.
 */
namespace HumanResource.lodging
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Data;
	using System.Windows.Forms;

	/// <summary>
	/// RoomFeesAddFrom 的摘要说明。
	/// </summary>
	public class RoomFeesAddFrom : System.Windows.Forms.Form
	{
        private rennenex.windows.ui.janus.JanusDataGrid dgMain;
        private System.Windows.Forms.GroupBox 查询;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.DateTimePicker dtpMonth;
        private humanresource.business.bi.WaterelecfeesBI _waterelecfeesbi = humanresource.business.ABusinessFactory.BusinessFactory.CreateWaterelecfeesBI();
        private humanresource.business.bi.RoomFeesBI _roomfeesbi = humanresource.business.ABusinessFactory.BusinessFactory.CreateRoomFeesBI();
        private humanresource.business.bi.EmployeeFeesBI _employeefeesbi = humanresource.business.ABusinessFactory.BusinessFactory.CreateEmployeeFeesBI();
        /// <summary>
        /// Month text the grid rows were generated for. Only btnOk_Click sets it and button1_Click
        /// reads it, so changing the picker after generating does not change the saved month.
        /// </summary>
        private string _generatedMonth;
		
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
		private System.ComponentModel.Container components = null;

		public RoomFeesAddFrom()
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
            this.查询 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.dtpMonth = new System.Windows.Forms.DateTimePicker();
            this.dgMain = new rennenex.windows.ui.janus.JanusDataGrid();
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
            this.查询.Location = new System.Drawing.Point(0, 0);
            this.查询.Name = "查询";
            this.查询.Size = new System.Drawing.Size(776, 64);
            this.查询.TabIndex = 9;
            this.查询.TabStop = false;
            this.查询.Text = "查询";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(312, 32);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 69;
            this.button1.Text = "保存";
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
            this.dgMain.AlternatingColors = true;
            this.dgMain.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(237)), ((System.Byte)(242)), ((System.Byte)(250)));
            this.dgMain.BackColor = System.Drawing.Color.GhostWhite;
            this.dgMain.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            this.dgMain.CardColumnHeaderFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
            this.dgMain.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dgMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dgMain.FilterText = "";
            this.dgMain.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dgMain.GridLineColor = System.Drawing.Color.FromArgb(((System.Byte)(206)), ((System.Byte)(205)), ((System.Byte)(187)));
            this.dgMain.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(238)), ((System.Byte)(238)));
            this.dgMain.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(238)), ((System.Byte)(238)));
            this.dgMain.GroupByBoxInfoText = "把列拖拽到这里进行分组(支持多列)";
            this.dgMain.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dgMain.GroupTotals = Janus.Windows.GridEX.GroupTotals.Always;
            this.dgMain.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(241)), ((System.Byte)(242)), ((System.Byte)(240)));
            this.dgMain.HeaderFormatStyle.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dgMain.HeaderFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.dgMain.IsShowOrder = false;
            this.dgMain.Location = new System.Drawing.Point(0, 64);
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
            this.dgMain.Size = new System.Drawing.Size(776, 370);
            this.dgMain.TabIndex = 10;
            this.dgMain.ThemedAreas = Janus.Windows.GridEX.ThemedArea.None;
            this.dgMain.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            // 
            // RoomFeesAddFrom
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(776, 434);
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.查询);
            this.Name = "RoomFeesAddFrom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "水电费录入";
            this.Load += new System.EventHandler(this.RoomFeesAddFrom_Load);
            this.查询.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // dtpMonth uses the custom format "yyyy-MM", so this text is a four-digit year, a
            // hyphen and a two-digit month, and it is compared as text against EMPLOYEEFEESMONTH.
            string SearchConditionDate = dtpMonth.Text.ToString();
            string ycondition;
            ycondition = "EMPLOYEEFEESMONTH='" + SearchConditionDate.ToString() + "'";
            DataView dv;
            dv = _employeefeesbi.QueryByCondition(ycondition);
            // Any matching employee fee row blocks generation, and the grid keeps whatever it
            // showed before.
            if (dv != null && dv.Count > 0)
            {
                MessageBox.Show("本月已经水电费已结算");
                return;
            }
            DataView tem = _waterelecfeesbi.GetAddWaterElecfees(SearchConditionDate);
            dgMain.DataSource = tem;
            _generatedMonth = SearchConditionDate;
            // Columns are rebuilt from the newly bound view, so the visibility and selectability
            // settings below must come after this call.
            dgMain.RetrieveStructure();
            dgMain.RootTable.Columns["WATERFEESallowance"].Visible = false;
            dgMain.RootTable.Columns["ELECPRICESallowance"].Visible = false;
            dgMain.RootTable.Columns["roomid"].Selectable = false;
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            DataView tempDataView = (DataView)dgMain.DataSource;
            if (tempDataView != null && tempDataView.Count > 0)
            {
                string conditionDate = _generatedMonth;
                string condition;
                condition = "roomfeesmonth='" + conditionDate + "'";
                // Runs once before the loop, so saving the same month again starts from cleared
                // rows for that month instead of adding to them.
                _roomfeesbi.DeleteByCondition(condition);
                for (int i = 0; i < tempDataView.Count; i++)
                {
                   // One business object is reused for all rows. Each field is overwritten before
                   // every Insert. Note the mapping: the grid's ELECPRICE column feeds ELECFEES,
                   // and danElecPrice feeds ELECPRICE.
                   _roomfeesbi.ROOMFEESMONTH = conditionDate;
                   _roomfeesbi.ELECPRICE = tempDataView.Table.Rows [i]["danElecPrice" ].ToString ();
                   _roomfeesbi.ELECMETEREND = tempDataView.Table.Rows[i]["ELECMETEREND"].ToString();
                   _roomfeesbi.ELECMETERSTART = tempDataView.Table.Rows[i]["ELECMETERSTART"].ToString();
                   _roomfeesbi.ELECFEES = tempDataView.Table.Rows[i]["ELECPRICE"].ToString();
                   _roomfeesbi.ROOMID = tempDataView.Table.Rows[i]["roomid"].ToString();
                   _roomfeesbi.WATERPRICE = tempDataView.Table.Rows[i]["danWaterPricee"].ToString();
                   _roomfeesbi.WATERMETEREND = tempDataView.Table.Rows[i]["WATERMETEREND"].ToString();
                   _roomfeesbi.WATERMETERSTART = tempDataView.Table.Rows[i]["WATERMETERSTART"].ToString();
                   _roomfeesbi.WATERFEES = tempDataView.Table.Rows[i]["WaterPricee"].ToString();
                   _roomfeesbi.MANAGEFEES = tempDataView.Table.Rows[i]["MANAGEFEES"].ToString();
                   _roomfeesbi.WATERFEESALLOWANCE = tempDataView.Table.Rows[i]["WATERFEESALLOWANCE"].ToString();
                   _roomfeesbi.ELECPRICESALLOWANCE = tempDataView.Table.Rows[i]["ELECPRICESALLOWANCE"].ToString();

                    _roomfeesbi.Insert();

                }
            }
            // Also reached when the grid is empty, so the message shows and the form closes
            // without inserting anything.
            MessageBox.Show("保存成功","提示");
            this.Close();
        }

        private void RoomFeesAddFrom_Load(object sender, System.EventArgs e)
        {
            // Both module names are assigned on load rather than in the designer code, where they
            // stay empty.
            dgMain.ModuleName = "后勤管理";
            dgMain.ReportModuleName = "费用录入";
        }

	}
}
