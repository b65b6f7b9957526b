/*
 * Maintains production work procedures in a dialog: a grid lists rows from a DataView supplied by
 * the work procedure business object, and the detail tab's text boxes are bound to the same view,
 * so they show the grid's current row. New, Modify, Cancel, Save and Delete switch isEdit, and
 * UpdateButEnabled then decides which buttons, the detail panel and the grid are usable. Save
 * validates, copies the text box values into the business object and, on success, writes the
 * returned id back into the row and accepts it. When IsSelect is set, double-clicking a row stores
 * its id, number and name for the caller and closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using humanresource.business.bi;
using static humanresource.business.ABusinessFactory;
using rennenex;
using rennenex.business.common;

namespace HumanResource
{
	/// <summary>
	/// 生产工序配置窗体
	/// </summary>
	public class WorkProcedureForm : System.Windows.Forms.Form
	{
		private rennenex.windows.ui.rennenexDataGrid dgDetails;
		/// <summary>
		/// Shared by the grid, the bound text boxes and the quick filter; it is assigned only in
		/// the Load handler.
		/// </summary>
		private DataView workproceduredv;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butEixt;
		private System.Windows.Forms.Button butSave;
		private System.Windows.Forms.Button butdel;
		private System.Windows.Forms.Button butmodify;
		private System.Windows.Forms.Button butnewadd;
		private System.Windows.Forms.TextBox txtRemo;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtWorkingName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtWrokingID;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtQuery;
		private System.Windows.Forms.ComboBox cboQuery;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tbList;
		private System.Windows.Forms.TabPage tbInfo;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// True from New or Modify until a successful Save or Cancel; UpdateButEnabled reads it.
		/// </summary>
		private bool isEdit = false;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Carries field values into Update and Delete, and reports failures through
		/// FireBusinessError.
		/// </summary>
		private WorkProcedureBI workprocedureBI = humanresource.business.ABusinessFactory.BusinessFactory.WorkProcedureBI;
		private humanresource.business.bi.ProductProcedureBI productprocedureBI = humanresource.business.ABusinessFactory.BusinessFactory.ProductProcedureBI;
		/// <summary>
		/// Set when Cancel or Delete leaves the view empty; only New reads it.
		/// </summary>
		private bool iscancel = false;
		/// <summary>
		/// Empty after New, the edited row's id after Modify, the picked row's id after a selection
		/// double-click; Save passes it as WORKPROCEDUREID.
		/// </summary>
		private string workprocdureid = "";
		private string workprocdureno = "";
		private string workprocdurename = "";
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Panel pnlDetail;
		/// <summary>
		/// When true, a grid double-click picks the current row and closes the form.
		/// </summary>
		private bool isselect = false;

		/// <summary>
		/// 构造方法
		/// </summary>
		public WorkProcedureForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Both business objects' errors are shown as message boxes by the handlers at the end
			// of the class.
			workprocedureBI.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(workprocedureBI_FireBusinessError);
			productprocedureBI.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(productprocedureBI_FireBusinessError);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkProcedureForm));
			this.butCancel = new System.Windows.Forms.Button();
			this.butEixt = new System.Windows.Forms.Button();
			this.butSave = new System.Windows.Forms.Button();
			this.butdel = new System.Windows.Forms.Button();
			this.butmodify = new System.Windows.Forms.Button();
			this.butnewadd = new System.Windows.Forms.Button();
			this.dgDetails = new rennenex.windows.ui.rennenexDataGrid();
			this.txtRemo = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtWorkingName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtWrokingID = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtQuery = new System.Windows.Forms.TextBox();
			this.cboQuery = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tbList = new System.Windows.Forms.TabPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tbInfo = new System.Windows.Forms.TabPage();
			this.pnlDetail = new System.Windows.Forms.Panel();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgDetails)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tbList.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tbInfo.SuspendLayout();
			this.pnlDetail.SuspendLayout();
			this.SuspendLayout();
			// 
			// butCancel
			// 
			this.butCancel.BackColor = System.Drawing.SystemColors.Control;
			this.butCancel.Location = new System.Drawing.Point(304, 368);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(64, 23);
			this.butCancel.TabIndex = 3;
			this.butCancel.Text = "取消";
			this.butCancel.UseVisualStyleBackColor = false;
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// butEixt
			// 
			this.butEixt.BackColor = System.Drawing.SystemColors.Control;
			this.butEixt.Location = new System.Drawing.Point(432, 368);
			this.butEixt.Name = "butEixt";
			this.butEixt.Size = new System.Drawing.Size(64, 23);
			this.butEixt.TabIndex = 5;
			this.butEixt.Text = "退出";
			this.butEixt.UseVisualStyleBackColor = false;
			this.butEixt.Click += new System.EventHandler(this.butEixt_Click);
			// 
			// butSave
			// 
			this.butSave.BackColor = System.Drawing.SystemColors.Control;
			this.butSave.Location = new System.Drawing.Point(368, 368);
			this.butSave.Name = "butSave";
			this.butSave.Size = new System.Drawing.Size(64, 23);
			this.butSave.TabIndex = 4;
			this.butSave.Text = "保存";
			this.butSave.UseVisualStyleBackColor = false;
			this.butSave.Click += new System.EventHandler(this.butSave_Click);
			// 
			// butdel
			// 
			this.butdel.BackColor = System.Drawing.SystemColors.Control;
			this.butdel.Location = new System.Drawing.Point(240, 368);
			this.butdel.Name = "butdel";
			this.butdel.Size = new System.Drawing.Size(64, 23);
			this.butdel.TabIndex = 2;
			this.butdel.Text = "删除";
			this.butdel.UseVisualStyleBackColor = false;
			this.butdel.Click += new System.EventHandler(this.butdel_Click);
			// 
			// butmodify
			// 
			this.butmodify.BackColor = System.Drawing.SystemColors.Control;
			this.butmodify.Location = new System.Drawing.Point(176, 368);
			this.butmodify.Name = "butmodify";
			this.butmodify.Size = new System.Drawing.Size(64, 23);
			this.butmodify.TabIndex = 1;
			this.butmodify.Text = "修改";
			this.butmodify.UseVisualStyleBackColor = false;
			this.butmodify.Click += new System.EventHandler(this.butmodify_Click);
			// 
			// butnewadd
			// 
			this.butnewadd.BackColor = System.Drawing.SystemColors.Control;
			this.butnewadd.Location = new System.Drawing.Point(112, 368);
			this.butnewadd.Name = "butnewadd";
			this.butnewadd.Size = new System.Drawing.Size(64, 23);
			this.butnewadd.TabIndex = 0;
			this.butnewadd.Text = "新增";
			this.butnewadd.UseVisualStyleBackColor = false;
			this.butnewadd.Click += new System.EventHandler(this.butnewadd_Click);
			// 
			// dgDetails
			// 
			this.dgDetails.AlternatingBackColor = System.Drawing.Color.GhostWhite;
			this.dgDetails.BackColor = System.Drawing.Color.GhostWhite;
			this.dgDetails.BackgroundColor = System.Drawing.Color.GhostWhite;
			this.dgDetails.CaptionBackColor = System.Drawing.Color.WhiteSmoke;
			this.dgDetails.CaptionForeColor = System.Drawing.Color.Black;
			this.dgDetails.DataMember = "";
			this.dgDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgDetails.Font = new System.Drawing.Font("Tahoma", 8F);
			this.dgDetails.ForeColor = System.Drawing.Color.MidnightBlue;
			this.dgDetails.GridLineColor = System.Drawing.Color.RoyalBlue;
			this.dgDetails.HeaderBackColor = System.Drawing.Color.MidnightBlue;
			this.dgDetails.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.dgDetails.HeaderForeColor = System.Drawing.Color.Lavender;
			this.dgDetails.LinkColor = System.Drawing.Color.Teal;
			this.dgDetails.Location = new System.Drawing.Point(0, 32);
			this.dgDetails.Name = "dgDetails";
			this.dgDetails.ParentRowsBackColor = System.Drawing.Color.Lavender;
			this.dgDetails.ParentRowsForeColor = System.Drawing.Color.MidnightBlue;
			this.dgDetails.ReadOnly = true;
			this.dgDetails.ReportTitle = "";
			this.dgDetails.RowHeaderColor = System.Drawing.Color.Black;
			this.dgDetails.RowHeaderColumnIndex = -1;
			this.dgDetails.SelectionBackColor = System.Drawing.Color.Teal;
			this.dgDetails.SelectionForeColor = System.Drawing.Color.PaleGreen;
			this.dgDetails.Size = new System.Drawing.Size(488, 293);
			this.dgDetails.TabIndex = 14;
			this.dgDetails.TableStyle = null;
			this.dgDetails.UseToolTip = false;
			this.dgDetails.DoubleClick += new System.EventHandler(this.dgDetails_DoubleClick);
			// 
			// txtRemo
			// 
			this.txtRemo.Location = new System.Drawing.Point(80, 104);
			this.txtRemo.Multiline = true;
			this.txtRemo.Name = "txtRemo";
			this.txtRemo.Size = new System.Drawing.Size(272, 176);
			this.txtRemo.TabIndex = 3;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(16, 104);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(41, 12);
			this.label4.TabIndex = 6;
			this.label4.Text = "备注：";
			// 
			// txtWorkingName
			// 
			this.txtWorkingName.Location = new System.Drawing.Point(80, 64);
			this.txtWorkingName.Name = "txtWorkingName";
			this.txtWorkingName.Size = new System.Drawing.Size(272, 21);
			this.txtWorkingName.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(65, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "工序名称：";
			// 
			// txtWrokingID
			// 
			this.txtWrokingID.Location = new System.Drawing.Point(80, 24);
			this.txtWrokingID.Name = "txtWrokingID";
			this.txtWrokingID.Size = new System.Drawing.Size(272, 21);
			this.txtWrokingID.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(53, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "工序号：";
			// 
			// txtQuery
			// 
			this.txtQuery.Location = new System.Drawing.Point(192, 8);
			this.txtQuery.Name = "txtQuery";
			this.txtQuery.Size = new System.Drawing.Size(280, 21);
			this.txtQuery.TabIndex = 25;
			this.txtQuery.TextChanged += new System.EventHandler(this.txtQuery_TextChanged);
			// 
			// cboQuery
			// 
			this.cboQuery.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboQuery.Location = new System.Drawing.Point(80, 8);
			this.cboQuery.Name = "cboQuery";
			this.cboQuery.Size = new System.Drawing.Size(112, 20);
			this.cboQuery.TabIndex = 24;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(16, 8);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(65, 12);
			this.label8.TabIndex = 23;
			this.label8.Text = "查询条件：";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tbList);
			this.tabControl1.Controls.Add(this.tbInfo);
			this.tabControl1.ImageList = this.imageList1;
			this.tabControl1.Location = new System.Drawing.Point(8, 8);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(496, 352);
			this.tabControl1.TabIndex = 26;
			// 
			// tbList
			// 
			this.tbList.Controls.Add(this.dgDetails);
			this.tbList.Controls.Add(this.panel1);
			this.tbList.ImageIndex = 1;
			this.tbList.Location = new System.Drawing.Point(4, 23);
			this.tbList.Name = "tbList";
			this.tbList.Size = new System.Drawing.Size(488, 325);
			this.tbList.TabIndex = 0;
			this.tbList.Text = "工序列表";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.txtQuery);
			this.panel1.Controls.Add(this.cboQuery);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(488, 32);
			this.panel1.TabIndex = 0;
			// 
			// tbInfo
			// 
			this.tbInfo.Controls.Add(this.pnlDetail);
			this.tbInfo.ImageIndex = 0;
			this.tbInfo.Location = new System.Drawing.Point(4, 23);
			this.tbInfo.Name = "tbInfo";
			this.tbInfo.Size = new System.Drawing.Size(488, 325);
			this.tbInfo.TabIndex = 1;
			this.tbInfo.Text = "详细信息";
			// 
			// pnlDetail
			// 
			this.pnlDetail.Controls.Add(this.txtWrokingID);
			this.pnlDetail.Controls.Add(this.txtRemo);
			this.pnlDetail.Controls.Add(this.label1);
			this.pnlDetail.Controls.Add(this.txtWorkingName);
			this.pnlDetail.Controls.Add(this.label2);
			this.pnlDetail.Controls.Add(this.label4);
			this.pnlDetail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlDetail.Location = new System.Drawing.Point(0, 0);
			this.pnlDetail.Name = "pnlDetail";
			this.pnlDetail.Size = new System.Drawing.Size(488, 325);
			this.pnlDetail.TabIndex = 7;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "application_view_detail.png");
			this.imageList1.Images.SetKeyName(1, "layout_content.png");
			// 
			// WorkProcedureForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(514, 408);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butEixt);
			this.Controls.Add(this.butSave);
			this.Controls.Add(this.butdel);
			this.Controls.Add(this.butmodify);
			this.Controls.Add(this.butnewadd);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WorkProcedureForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "生产工序配置";
			this.Load += new System.EventHandler(this.WorkingManageForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgDetails)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tbList.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.tbInfo.ResumeLayout(false);
			this.pnlDetail.ResumeLayout(false);
			this.pnlDetail.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 工序ID
		/// </summary>
		public string WorkprocdureID
		{
			// Returns whatever workprocdureid last held, so it is a selection result only after a
			// selection double-click.
			get { return workprocdureid; }
		}

		/// <summary>
		/// 工序号
		/// </summary>
		public string WorkprocdureNo
		{
			get { return workprocdureno; }
		}

		/// <summary>
		/// 工序名称
		/// </summary>
		public string WorkprocdureName
		{
			get { return workprocdurename; }
		}

		/// <summary>
		/// 是否进行支选择
		/// </summary>
		public bool IsSelect
		{
			// Write-only; set it before showing the form to make double-click return a row.
			set { isselect = value; }
		}

		/// <summary>
		/// 根据记录数设置列表状态
		/// </summary>
		private void CheckDataViewCount()
		{
			// An empty view disables the grid so no missing row can be clicked; a non-empty view
			// only restores ReadOnly and leaves Enabled to the caller.
			if(workproceduredv.Count==0)
			{
				dgDetails.ReadOnly=false;
				dgDetails.Enabled=false;
				return;
			}
			else
			{
				dgDetails.ReadOnly=true;
			}
		}

		/// <summary>
		/// 更新按钮状态
		/// </summary>
		private void UpdateButEnabled()
		{
			if(isEdit)
			{
				butnewadd.Enabled=false;
				butmodify.Enabled=false;
				butdel.Enabled=false;
				butSave.Enabled=true;
				butCancel.Enabled=true;
				pnlDetail.Enabled=true;
				dgDetails.Enabled=false;
			}
			else
			{
				butnewadd.Enabled=true;
				butmodify.Enabled=true;
				butdel.Enabled=true;
				butSave.Enabled=false;
				butCancel.Enabled=false;
				pnlDetail.Enabled=false;
				dgDetails.Enabled=true;
			}
			// Runs last, so an empty view overrides the grid being enabled just above.
			CheckDataViewCount();
		}

		/// <summary>
		/// 绑定datagrid
		/// </summary>
		private void BindingDgDeils()
		{
			dgDetails.CaptionText ="工序管理";

			//设置样式
			if (dgDetails.TableStyles.Count > 0)
			{
				// The DataGrid applies a table style only when MappingName matches the bound
				// table's name, so an existing style is retargeted rather than duplicated.
				dgDetails.TableStyles[0].MappingName = workproceduredv.Table.TableName;
			}
			else
			{
				DataGridTableStyle style=new DataGridTableStyle() ;
				style.MappingName = workproceduredv.Table.TableName;
				dgDetails.TableStyles.Add(style);
			}

			// The column settings after these colours look up column styles by column name, so the
			// table must have workprocedureid, description, workprocedurename and workprocedureno;
			// width 0 hides the id column.
			this.dgDetails.TableStyles[0].AlternatingBackColor=Color.FromArgb(237,242,250);
			this.dgDetails.TableStyles[0].BackColor = Color.GhostWhite;
			this.dgDetails.TableStyles[0].ForeColor=Color.Black;
			this.dgDetails.TableStyles[0].GridLineColor=Color.FromArgb(128,128,128);
			this.dgDetails.TableStyles[0].HeaderBackColor=Color.FromArgb(241,242,240);
			this.dgDetails.TableStyles[0].HeaderForeColor=Color.Black;
			this.dgDetails.TableStyles[0].SelectionBackColor=Color.FromArgb(10,36,106);
			this.dgDetails.TableStyles[0].SelectionForeColor=Color.GhostWhite;

			((DataGridTableStyle)dgDetails.TableStyles[0]).GridColumnStyles["workprocedureid"].Width =0;
			((DataGridTableStyle)dgDetails.TableStyles[0]).GridColumnStyles["description"].NullText="";
			((DataGridTableStyle)dgDetails.TableStyles[0]).GridColumnStyles["workprocedureid"].NullText = "";
			((DataGridTableStyle)dgDetails.TableStyles[0]).GridColumnStyles["workprocedurename"].NullText = "";
			((DataGridTableStyle)dgDetails.TableStyles[0]).GridColumnStyles["workprocedureno"].NullText = "";
			((DataGridTableStyle)dgDetails.TableStyles[0]).GridColumnStyles["description"].Width =200;
			((DataGridTableStyle)dgDetails.TableStyles[0]).GridColumnStyles["workprocedurename"].Width =100;
			((DataGridTableStyle)dgDetails.TableStyles[0]).GridColumnStyles["workprocedureno"].Width =100;

		}

		/// <summary>
		/// 绑定text
		/// </summary>
		private void BindingText()
		{
			// Bound to the same view as the grid, the boxes follow the BindingContext position and
			// write edits into that row; adding a second Text binding to a box throws, so this
			// runs once, from Load.
			txtWrokingID.DataBindings.Add("Text", workproceduredv, "workprocedureno");
			txtWorkingName.DataBindings.Add("Text", workproceduredv, "workprocedurename");
			txtRemo.DataBindings.Add("Text", workproceduredv, "description");
		}

		/// <summary>
		/// 检查只读性
		/// </summary>
		/// <returns></returns>
		private bool CheckOnlyValue()
		{
			// Returns false with a message and focus on the offending box; the order of checks is
			// number, name, duplicate number, duplicate name.
			if(txtWrokingID.Text.Trim().Length==0)
			{
				MessageBox.Show("请输入工序号!","提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				txtWrokingID.Focus();
				return false;
			}
			else if(txtWorkingName.Text.Trim().Length==0)
			{
				MessageBox.Show("请输入工序号为"+txtWrokingID.Text+"的工序名称!","提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				txtWorkingName.Focus();
				return false;
			}
			else
			{
				DataView dv = this.workproceduredv;
				// The typed values are written into the current row and the edit is ended before
				// the duplicate check, so DataTable.Select counts this row too; more than one
				// match therefore means another row already has the value.
				dv[this.BindingContext[dv].Position]["workprocedureno"]=txtWrokingID.Text;
				dv[this.BindingContext[dv].Position]["workprocedurename"]=txtWorkingName.Text;
				this.BindingContext[dv].EndCurrentEdit();

				// Quotes are doubled for the filter expression, and Table.Select searches the
				// whole table, including rows hidden by the quick filter. Example: rows A1 and A2
				// exist, the user types A1, Select returns two rows and the save is refused.
				if(dv.Table.Select("workprocedureno='"+txtWrokingID.Text.Replace("'","''")+"'").Length>1)
				{
					MessageBox.Show("工序号["+txtWrokingID.Text+"]已存在,请确认!","提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					txtWrokingID.Focus();
					// Clears the duplicate value in the row, so the number box shows empty after
					// the message.
					dv[this.BindingContext[dv].Position]["workprocedureno"]="";
					return false;
				}
				else if(dv.Table.Select("workprocedurename='"+txtWorkingName.Text.Replace("'","''")+"'").Length>1)
				{
					MessageBox.Show("工序名称["+txtWorkingName.Text+"]已存在,请确认!","提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					txtWorkingName.Focus();
					dv[this.BindingContext[dv].Position]["workprocedurename"]="";
					return false;
				}
			}

			return true;
		}
	  
		/// <summary>
		/// 窗体加载事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void WorkingManageForm_Load(object sender, System.EventArgs e)
		{
			// The grid is bound before BindingDgDeils because the style mapping reads the view's
			// table name.
			workproceduredv = workprocedureBI.WorkProcedureDataView;
			dgDetails.DataSource=workproceduredv;
			BindingDgDeils();
			BindingText();
			UpdateButEnabled();

			if (workproceduredv != null && workproceduredv.Count == 0)
			{
				dgDetails.Enabled=false;
			}
			// The item order fixes the indices txtQuery_TextChanged switches on: 0 for number, 1
			// for name.
			cboQuery.Items.Add("工序号");
			cboQuery.Items.Add("工序名称");
			cboQuery.SelectedIndex=0;
		}

		/// <summary>
		/// 退出事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void butEixt_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// 新建
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void butnewadd_Click(object sender, System.EventArgs e)
		{
			// Clearing the query text fires TextChanged, which sets a match-all filter; resetting
			// RowFilter afterwards ensures the new row is not hidden and that Count - 1 is its
			// index.
			this.txtQuery.Text="";
			workproceduredv.RowFilter="";
			isEdit = true;
			UpdateButEnabled();
			// An empty id marks the record as new; Cancel deletes a row whose id is empty instead
			// of reverting it.
			workprocedureBI.WORKPROCEDUREID = "";
			workprocdureid = "";

			if (iscancel)
			{
				CheckDataViewCount();
			}
			
			workproceduredv.AddNew();
			// Moves the binding position to the appended row so the detail boxes edit it.
			this.BindingContext[workproceduredv].Position = workproceduredv.Count - 1;
			txtWrokingID.Focus();
			CheckDataViewCount();
			this.tabControl1.SelectedTab=this.tbInfo;
		}

		/// <summary>
		/// 取消
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void butCancel_Click(object sender, System.EventArgs e)
		{
			isEdit=false;
			UpdateButEnabled();
			// Position is -1 when the view has no rows, and then nothing is reverted.
			if (this.BindingContext[workproceduredv].Position > -1) 
			{
				string workprocedureid = workproceduredv[this.BindingContext[workproceduredv].Position]["workprocedureid"].ToString();
				// A row without an id was never saved and is removed; a saved row gets its
				// pre-edit values back through RejectChanges.
				if(workprocedureid.Length==0)
				{
					workproceduredv[this.BindingContext[workproceduredv].Position].Delete();
				}
				else
				{
					workproceduredv[this.BindingContext[workproceduredv].Position].Row.RejectChanges();
				}
				if (workproceduredv.Count == 0)
				{
					iscancel = true;
				}
				this.tabControl1.SelectedTab=this.tbList;
			}
		}

		/// <summary>
		/// 保存
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void butSave_Click(object sender, System.EventArgs e)
		{
			//检查数据只读性
			if(CheckOnlyValue())
			{
				//结束编辑
				this.BindingContext[workproceduredv].EndCurrentEdit();
				//禁用编辑
				isEdit=false;
				// The form leaves edit mode before Update; on failure edit mode is restored and
				// the row stays pending, so the user can correct it or cancel.
				UpdateButEnabled();
				dgDetails.Enabled = true;

				//保存数据
				workprocedureBI.WORKPROCEDUREID = workprocdureid;
				workprocedureBI.WORKPROCEDURENAME = txtWorkingName.Text;
				workprocedureBI.WORKPROCEDURENO = txtWrokingID.Text;
				workprocedureBI.DESCRIPTION = txtRemo.Text;
				bool isok=((rennenex.business.BusinessInterface)workprocedureBI).Update();
				if(!isok)
				{
					isEdit=true;
					UpdateButEnabled();
					return;
				}

				//更新datawview
				workproceduredv[this.BindingContext[workproceduredv].Position]["workprocedureid"] = workprocedureBI.WORKPROCEDUREID;
				workproceduredv[this.BindingContext[workproceduredv].Position].Row.AcceptChanges();
				this.tabControl1.SelectedTab=this.tbList;
			}
		}

		/// <summary>
		/// 更改
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void butmodify_Click(object sender, System.EventArgs e)
		{
			if(workproceduredv.Count>0)
			{
				// Captures the current row's id, so the following Save passes it to Update.
				workprocdureid=workproceduredv[this.BindingContext[workproceduredv].Position]["workprocedureid"].ToString();
				isEdit=true;
				UpdateButEnabled();
				dgDetails.Enabled = false;
				this.tabControl1.SelectedTab=this.tbInfo;
			}
		}

		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void butdel_Click(object sender, System.EventArgs e)
		{
			if(workproceduredv.Count>0)
			{
				// The business object deletes first; the row leaves the view only if Delete
				// reports success, and a failure shows up through FireBusinessError.
				string workprocedureid=workproceduredv[this.BindingContext[workproceduredv].Position]["workprocedureid"].ToString();
				workprocedureBI.WORKPROCEDUREID=workprocedureid;
				bool isok=((rennenex.business.BusinessInterface)workprocedureBI).Delete();
				if(isok)
				{
					workproceduredv[this.BindingContext[workproceduredv].Position].Delete();
				}

				if (workproceduredv.Count == 0)
				{
					iscancel = true;
				}
			}
		}

		/// <summary>
		/// 提示信息
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void workprocedureBI_FireBusinessError(object sender,rennenex.business.BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg,e.OperateInfo,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// 双击
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dgDetails_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// Cells are read by index 0, 1 and 2 as id, number and name, so this depends on
				// the table's column order; without isselect a double-click does nothing.
				if(dgDetails.VisibleRowCount>0)
				{
					if(isselect)
					{
						workprocdureid=dgDetails[dgDetails.CurrentRowIndex,0].ToString();
						workprocdureno=dgDetails[dgDetails.CurrentRowIndex,1].ToString();
						workprocdurename=dgDetails[dgDetails.CurrentRowIndex,2].ToString();
						// The values stay in the fields after Close, and the caller reads them
						// through the read-only properties.
						this.Close();
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// 快速查询
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtQuery_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Filters by prefix on the chosen column. Example: typing A1 with index 0 gives
				// workprocedureno like 'A1%'. Single quotes are doubled, and a bad expression is
				// caught and shown as a message.
				switch (cboQuery.SelectedIndex)
				{
					case 0:
						workproceduredv.RowFilter="workprocedureno like '"+txtQuery.Text.Replace("'","''")+"%'";
						break;
					case 1:
						workproceduredv.RowFilter="workprocedurename like '"+txtQuery.Text.Replace("'","''")+"%'";
						break;

				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// 提示信息
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void productprocedureBI_FireBusinessError(object sender,rennenex.business.BusinessErrorEventArgs e)
		{
			// Shown the same way as work procedure errors, with the operation info as the caption.
			MessageBox.Show(e.ErrMsg,e.OperateInfo,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
		}

	}
}
