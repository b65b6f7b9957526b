/*
 * Edits the list of positions assigned to one department. The department's position rows are
 * loaded into a DataView. That view feeds the grid and is bound to the edit controls through the
 * form's BindingContext, so the grid's current row decides what the controls show. New and Modify
 * switch the form into edit mode. Save validates the row, pushes its values into the shared
 * deptpositionBI object and calls Update, then uploads a chosen document and rebuilds salary steps
 * when the grade changed. Cancel removes an unsaved row or rolls back edits. Callers set DeptID,
 * and optionally CurrentPositionID, before the form loads, and read isChang afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using rennenex.business.bi;
using static humanresource.business.ABusinessFactory;
using humanresource.business.bi;
using humanresource.business.vo;
using CrystalDecisions.CrystalReports.Engine;
using rennenex.business.common;
using rennenex.business;
using rennenex.windows.ui; 

namespace HumanResource
{
	/// <summary>
	/// DeptPositionModifyForm 的摘要说明。
	/// </summary>
	public class DeptPositionModifyForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox grpInfo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtDeptID;
		private System.Windows.Forms.TextBox txtDeptName;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butEixt;
		private System.Windows.Forms.Button butSave;
		private System.Windows.Forms.Button butdel;
		private System.Windows.Forms.Button butmodify;
		private System.Windows.Forms.Button butnewadd;
		private rennenex.windows.ui.rennenexDataGrid DgDeptDetails;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ComboBox cboPost;
		private System.Windows.Forms.Button btuSelectEmployee;
		/// <summary>
		/// Department whose positions are listed; Load queries by it, so it must be set through
		/// DeptID before the form is shown.
		/// </summary>
		private string deptID="";
		private string deptName="";
		/// <summary>
		/// True from New or Modify until Save succeeds or Cancel runs; UpdateButEnabled reads it to
		/// decide which buttons work.
		/// </summary>
		private bool isEdit=false;
		/// <summary>
		/// When true, double-clicking a grid row stores that row's position name in deptpost.
		/// </summary>
		private bool ischoose=false;
		private string deptpost="";
		/// <summary>
		/// Shared business object for the record being saved. New clears DEPTPOSITIONID and Modify
		/// sets it to the current row's id before Save calls Update.
		/// </summary>
		private DeptPositionBI deptpositionBI = BusinessFactory.DeptPositionBI;
		private SalaryLevelBI _salarylevelBI=BusinessFactory.CreateSalaryLevelBI();
		private SalaryLevelRefBI _salarylevelrefBI=BusinessFactory.CreateSalaryLevelRefBI();
		private EmployeeBI employeeBI=BusinessFactory.EmployeeBI;
		/// <summary>
		/// This department's position rows, used as the grid's DataSource and as the binding source
		/// of the edit controls; its BindingContext position is the row being edited.
		/// </summary>
		private DataView deptPostdv;
		private DocumentBI _documentbi=BusinessFactory.DocumentBI;
		private System.Windows.Forms.Button btnSelectDocument;
		private System.Windows.Forms.Button btnOpen;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtDocumentname;
		private System.Windows.Forms.TextBox txtDocumentid;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// Set after any delete or successful save so the caller can tell the data changed.
		/// </summary>
		private bool ischang=false;
		/// <summary>
		/// Path of a file picked with the Select button, waiting to be uploaded on the next
		/// successful save; reset to null after that attempt.
		/// </summary>
		private string filePath=null;
		private System.Windows.Forms.ComboBox cmbPositionLevel;
        private Label label7;
        private rennenexNumTextBox txtEstablishment;
		private PositionLevelBI _positionlevelbi=BusinessFactory.CreatePositionLevelBI();
		/// <summary>
		/// If non-empty when Load runs, the form starts positioned on the row whose deptpositionid
		/// equals this value.
		/// </summary>
		private string _currentid=null;

		public DeptPositionModifyForm()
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeptPositionModifyForm));
            this.grpInfo = new System.Windows.Forms.GroupBox();
            this.txtEstablishment = new rennenex.windows.ui.rennenexNumTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbPositionLevel = new System.Windows.Forms.ComboBox();
            this.txtDocumentid = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDocumentname = new System.Windows.Forms.TextBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnSelectDocument = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btuSelectEmployee = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.cboPost = new System.Windows.Forms.ComboBox();
            this.txtDeptName = new System.Windows.Forms.TextBox();
            this.txtDeptID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.butCancel = new System.Windows.Forms.Button();
            this.butEixt = new System.Windows.Forms.Button();
            this.butSave = new System.Windows.Forms.Button();
            this.butdel = new System.Windows.Forms.Button();
            this.butmodify = new System.Windows.Forms.Button();
            this.butnewadd = new System.Windows.Forms.Button();
            this.DgDeptDetails = new rennenex.windows.ui.rennenexDataGrid();
            this.grpInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgDeptDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // grpInfo
            // 
            this.grpInfo.Controls.Add(this.txtEstablishment);
            this.grpInfo.Controls.Add(this.label7);
            this.grpInfo.Controls.Add(this.cmbPositionLevel);
            this.grpInfo.Controls.Add(this.txtDocumentid);
            this.grpInfo.Controls.Add(this.label6);
            this.grpInfo.Controls.Add(this.txtDocumentname);
            this.grpInfo.Controls.Add(this.btnOpen);
            this.grpInfo.Controls.Add(this.btnSelectDocument);
            this.grpInfo.Controls.Add(this.label4);
            this.grpInfo.Controls.Add(this.btuSelectEmployee);
            this.grpInfo.Controls.Add(this.label5);
            this.grpInfo.Controls.Add(this.cboPost);
            this.grpInfo.Controls.Add(this.txtDeptName);
            this.grpInfo.Controls.Add(this.txtDeptID);
            this.grpInfo.Controls.Add(this.label2);
            this.grpInfo.Controls.Add(this.label1);
            this.grpInfo.Controls.Add(this.label3);
            this.grpInfo.Location = new System.Drawing.Point(8, 8);
            this.grpInfo.Name = "grpInfo";
            this.grpInfo.Size = new System.Drawing.Size(488, 168);
            this.grpInfo.TabIndex = 0;
            this.grpInfo.TabStop = false;
            // 
            // txtEstablishment
            // 
            this.txtEstablishment.Decimals = -1;
            this.txtEstablishment.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtEstablishment.DoubleValue = 0;
            this.txtEstablishment.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtEstablishment.IntValue = 0;
            this.txtEstablishment.Location = new System.Drawing.Point(328, 96);
            this.txtEstablishment.Name = "txtEstablishment";
            this.txtEstablishment.Size = new System.Drawing.Size(136, 21);
            this.txtEstablishment.TabIndex = 58;
            this.txtEstablishment.Text = "0";
            this.txtEstablishment.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(256, 96);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 57;
            this.label7.Text = "编制人数：";
            // 
            // cmbPositionLevel
            // 
            this.cmbPositionLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPositionLevel.ItemHeight = 12;
            this.cmbPositionLevel.Location = new System.Drawing.Point(328, 64);
            this.cmbPositionLevel.Name = "cmbPositionLevel";
            this.cmbPositionLevel.Size = new System.Drawing.Size(136, 20);
            this.cmbPositionLevel.TabIndex = 56;
            this.cmbPositionLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboPost_KeyPress);
            // 
            // txtDocumentid
            // 
            this.txtDocumentid.Location = new System.Drawing.Point(80, 96);
            this.txtDocumentid.Name = "txtDocumentid";
            this.txtDocumentid.ReadOnly = true;
            this.txtDocumentid.Size = new System.Drawing.Size(100, 21);
            this.txtDocumentid.TabIndex = 54;
            this.txtDocumentid.TextChanged += new System.EventHandler(this.txtDocumentid_TextChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(16, 96);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 23);
            this.label6.TabIndex = 55;
            this.label6.Text = "文档编号：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDocumentname
            // 
            this.txtDocumentname.Location = new System.Drawing.Point(80, 128);
            this.txtDocumentname.Name = "txtDocumentname";
            this.txtDocumentname.ReadOnly = true;
            this.txtDocumentname.Size = new System.Drawing.Size(272, 21);
            this.txtDocumentname.TabIndex = 50;
            // 
            // btnOpen
            // 
            this.btnOpen.BackColor = System.Drawing.SystemColors.Control;
            this.btnOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen.Image")));
            this.btnOpen.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnOpen.Location = new System.Drawing.Point(408, 128);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(56, 23);
            this.btnOpen.TabIndex = 52;
            this.btnOpen.Text = "打开";
            this.btnOpen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOpen.UseVisualStyleBackColor = false;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnSelectDocument
            // 
            this.btnSelectDocument.BackColor = System.Drawing.SystemColors.Control;
            this.btnSelectDocument.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectDocument.Image")));
            this.btnSelectDocument.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnSelectDocument.Location = new System.Drawing.Point(352, 128);
            this.btnSelectDocument.Name = "btnSelectDocument";
            this.btnSelectDocument.Size = new System.Drawing.Size(56, 23);
            this.btnSelectDocument.TabIndex = 51;
            this.btnSelectDocument.Text = "选择";
            this.btnSelectDocument.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelectDocument.UseVisualStyleBackColor = false;
            this.btnSelectDocument.Click += new System.EventHandler(this.btnSelectDocument_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 23);
            this.label4.TabIndex = 53;
            this.label4.Text = "岗位文档：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btuSelectEmployee
            // 
            this.btuSelectEmployee.BackColor = System.Drawing.SystemColors.Control;
            this.btuSelectEmployee.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btuSelectEmployee.BackgroundImage")));
            this.btuSelectEmployee.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btuSelectEmployee.Location = new System.Drawing.Point(216, 61);
            this.btuSelectEmployee.Name = "btuSelectEmployee";
            this.btuSelectEmployee.Size = new System.Drawing.Size(24, 23);
            this.btuSelectEmployee.TabIndex = 15;
            this.btuSelectEmployee.UseVisualStyleBackColor = false;
            this.btuSelectEmployee.Click += new System.EventHandler(this.btuSelectEmployee_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(256, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "岗级：";
            // 
            // cboPost
            // 
            this.cboPost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPost.ItemHeight = 12;
            this.cboPost.Location = new System.Drawing.Point(80, 64);
            this.cboPost.Name = "cboPost";
            this.cboPost.Size = new System.Drawing.Size(136, 20);
            this.cboPost.TabIndex = 0;
            this.cboPost.SelectedIndexChanged += new System.EventHandler(this.cboPost_SelectedIndexChanged);
            this.cboPost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboPost_KeyPress);
            // 
            // txtDeptName
            // 
            this.txtDeptName.Location = new System.Drawing.Point(328, 30);
            this.txtDeptName.Name = "txtDeptName";
            this.txtDeptName.ReadOnly = true;
            this.txtDeptName.Size = new System.Drawing.Size(136, 21);
            this.txtDeptName.TabIndex = 3;
            // 
            // txtDeptID
            // 
            this.txtDeptID.Location = new System.Drawing.Point(80, 30);
            this.txtDeptID.Name = "txtDeptID";
            this.txtDeptID.ReadOnly = true;
            this.txtDeptID.Size = new System.Drawing.Size(136, 21);
            this.txtDeptID.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(256, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "部门名称：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "部门编号：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "职务：";
            // 
            // butCancel
            // 
            this.butCancel.BackColor = System.Drawing.SystemColors.Control;
            this.butCancel.Location = new System.Drawing.Point(264, 184);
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
            this.butEixt.Location = new System.Drawing.Point(392, 184);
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
            this.butSave.Location = new System.Drawing.Point(328, 184);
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
            this.butdel.Location = new System.Drawing.Point(200, 184);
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
            this.butmodify.Location = new System.Drawing.Point(136, 184);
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
            this.butnewadd.Location = new System.Drawing.Point(72, 184);
            this.butnewadd.Name = "butnewadd";
            this.butnewadd.Size = new System.Drawing.Size(64, 23);
            this.butnewadd.TabIndex = 0;
            this.butnewadd.Text = "新增";
            this.butnewadd.UseVisualStyleBackColor = false;
            this.butnewadd.Click += new System.EventHandler(this.butnewadd_Click);
            // 
            // DgDeptDetails
            // 
            this.DgDeptDetails.AlternatingBackColor = System.Drawing.Color.GhostWhite;
            this.DgDeptDetails.BackColor = System.Drawing.Color.GhostWhite;
            this.DgDeptDetails.BackgroundColor = System.Drawing.Color.GhostWhite;
            this.DgDeptDetails.CaptionBackColor = System.Drawing.Color.WhiteSmoke;
            this.DgDeptDetails.CaptionForeColor = System.Drawing.Color.Black;
            this.DgDeptDetails.DataMember = "";
            this.DgDeptDetails.Font = new System.Drawing.Font("Tahoma", 8F);
            this.DgDeptDetails.ForeColor = System.Drawing.Color.MidnightBlue;
            this.DgDeptDetails.GridLineColor = System.Drawing.Color.RoyalBlue;
            this.DgDeptDetails.HeaderBackColor = System.Drawing.Color.MidnightBlue;
            this.DgDeptDetails.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.DgDeptDetails.HeaderForeColor = System.Drawing.Color.Lavender;
            this.DgDeptDetails.LinkColor = System.Drawing.Color.Teal;
            this.DgDeptDetails.Location = new System.Drawing.Point(8, 216);
            this.DgDeptDetails.Name = "DgDeptDetails";
            this.DgDeptDetails.ParentRowsBackColor = System.Drawing.Color.Lavender;
            this.DgDeptDetails.ParentRowsForeColor = System.Drawing.Color.MidnightBlue;
            this.DgDeptDetails.ReadOnly = true;
            this.DgDeptDetails.ReportTitle = "";
            this.DgDeptDetails.RowHeaderColor = System.Drawing.Color.Black;
            this.DgDeptDetails.RowHeaderColumnIndex = -1;
            this.DgDeptDetails.SelectionBackColor = System.Drawing.Color.Teal;
            this.DgDeptDetails.SelectionForeColor = System.Drawing.Color.PaleGreen;
            this.DgDeptDetails.Size = new System.Drawing.Size(488, 208);
            this.DgDeptDetails.TabIndex = 27;
            this.DgDeptDetails.TableStyle = null;
            this.DgDeptDetails.UseToolTip = false;
            this.DgDeptDetails.DoubleClick += new System.EventHandler(this.DgDeptDetails_DoubleClick);
            // 
            // DeptPositionModifyForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(506, 431);
            this.Controls.Add(this.DgDeptDetails);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butEixt);
            this.Controls.Add(this.butSave);
            this.Controls.Add(this.butdel);
            this.Controls.Add(this.butmodify);
            this.Controls.Add(this.butnewadd);
            this.Controls.Add(this.grpInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeptPositionModifyForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "部门职务设置";
            this.Load += new System.EventHandler(this.DeptPositionModifyForm_Load);
            this.grpInfo.ResumeLayout(false);
            this.grpInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgDeptDetails)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		public bool isChang
		{
			get{
				return ischang;
			}
		}
		/// <summary>
		/// 过滤选择职务
		/// </summary>
		public bool IsChoose
		{
			set{
				ischoose=value;
			}
			get{
				return	ischoose;
			}
		}
		/// <summary>
		/// 设置部门编号
		/// </summary>
		public string DeptID
		{
			set{
				deptID=value;
			}
			get{
				return deptID;
			}
		}
		public string CurrentPositionID
		{
			set{
				_currentid=value;
			}
			get{
				return _currentid;
			}
		}

		#region 操作时更新按纽状态
		/// <summary>
		/// Edit mode enables only Save, Cancel and the input group; browse mode is the reverse, so
		/// bound controls can be changed only while a row is being edited.
		/// </summary>
		private void UpdateButEnabled()
		{
			if(isEdit)
			{
				this.butnewadd.Enabled=false;
				this.butmodify.Enabled=false;
				this.butdel.Enabled=false;
				this.butSave.Enabled=true;
				this.butCancel.Enabled=true;
				grpInfo.Enabled=true;
			}
			else
			{
				this.butnewadd.Enabled=true;
				this.butmodify.Enabled=true;
				this.butdel.Enabled=true;
				this.butSave.Enabled=false;
				this.butCancel.Enabled=false;
				grpInfo.Enabled=false;		
					
			}
		
		}
		#endregion

		#region 绑定数据到网格
		private void BindingDgDeils()
		{

			this.DgDeptDetails.CaptionText=deptName+"职务信息";
		}
		#endregion
    
		#region 绑定数据
		private void Bindtext()
		{
			// Each control is two-way bound to a column of deptPostdv, so moving in the grid
			// refreshes the controls and typing writes back to the current row. Binding the same
			// property twice throws, so this runs once, from Load.
			cboPost.DataBindings.Add("Text",deptPostdv,"positionname");
			this.txtDocumentid.DataBindings.Add("Text",deptPostdv,"documentid");
			// The grade is stored in the row as its display text in the description column, not as
			// its id.
			cmbPositionLevel.DataBindings.Add("Text",deptPostdv,"description");
			this.txtEstablishment.DataBindings.Add("Text",deptPostdv,"establishment");
		}
		#endregion
		#region businnesserrorevent
		private void deptpositionBI_FireBusinessError(object sender ,BusinessErrorEventArgs e)
		{
			// Shared handler for business errors raised by deptpositionBI and employeeBI; it just
			// shows the message.
			MessageBox.Show(e.ErrMsg,e.OperateInfo,MessageBoxButtons.OK,MessageBoxIcon.Information);
		}
		#endregion
		private void DeptPositionModifyForm_Load(object sender, System.EventArgs e)
		{
			//businnesserrorevent
			deptpositionBI.FireBusinessError+= new BusinessErrorEventHandler(deptpositionBI_FireBusinessError);
			employeeBI.FireBusinessError+= new BusinessErrorEventHandler(deptpositionBI_FireBusinessError);
			// Both lists are filled before Bindtext runs, so bound Text values can select a
			// matching entry in the drop-down lists.
			deptPostdv=deptpositionBI.QueryByDeptID(deptID);
			cmbPositionLevel.DisplayMember="positionlevelname";
			cmbPositionLevel.ValueMember="positionlevelid";
			cmbPositionLevel.DataSource=_positionlevelbi.QueryByCondition(null);
			// Clears the automatic first-item selection so no grade is shown before binding.
			cmbPositionLevel.SelectedIndex=-1;
			GetPost();
			//绑定部门信息
			txtDeptID.Text=deptID;
			txtDeptName.Text=rennenex.business.ABusinessFactory.BusinessFactory.CreateDepartmentBI().GetDeptNameByID(deptID);
			DgDeptDetails.DataSource=deptPostdv;
			BindingDgDeils();
			Bindtext();
			isEdit=false;
			UpdateButEnabled();
			this.Text=deptName+"职务配置";
			if(_currentid!=null&&_currentid.Length>0)
			{
				// DataView.Find searches only the Sort column, so sorting by id is needed first;
				// this also reorders the grid. Find returns -1 when no row has that id.
				deptPostdv.Sort="deptpositionid";
				this.BindingContext[deptPostdv].Position=deptPostdv.Find(_currentid);
			}
		}
		/// <summary>
		/// 获取职务列表
		/// </summary>
		private void GetPost()
		{
			TypeBI typebi=BusinessFactory.TypeBI;
			cboPost.DisplayMember="typename";
			cboPost.ValueMember="typeid";
			// Position names come from the type list of the kind named in the string, sorted by
			// name.
			DataView dv=typebi.QueryByKindName("职务类型");
			dv.Sort="typename";
			cboPost.DataSource=dv;
			cboPost.SelectedIndex=-1;
		}

		private void butnewadd_Click(object sender, System.EventArgs e)
		{
			isEdit=true;
			UpdateButEnabled();
			// An empty id marks the new row as unsaved; Cancel depends on this and deletes it.
			deptpositionBI.DEPTPOSITIONID="";
			deptPostdv.AddNew();
			// AddNew appends at the end, so Count-1 moves the bound controls onto the new row. The
			// grid is then disabled so the user cannot leave the row mid-edit.
			this.BindingContext[deptPostdv].Position=deptPostdv.Count-1;
			cboPost.Focus();
			this.DgDeptDetails.Enabled=false;
			// Clears the position name so a new row does not start with a selected name.
			cboPost.Text="";
		}

		private void butmodify_Click(object sender, System.EventArgs e)
		{
			if(deptPostdv.Count>0)
			{
				isEdit=true;
				UpdateButEnabled();
				DgDeptDetails.Enabled=false;
				// Records which stored record Update will overwrite; an empty view skips this and
				// stays in browse mode.
				deptpositionBI.DEPTPOSITIONID=deptPostdv[this.BindingContext[deptPostdv].Position]["deptpositionid"].ToString();
				cboPost.Focus();
			}
			else
			{}
		}

		private void butdel_Click(object sender, System.EventArgs e)
		{
			if(deptPostdv.Count>0)
			{
				// The business record is deleted first, then the row at the same position is
				// removed from the view, with no confirmation.
				deptpositionBI.DEPTPOSITIONID=deptPostdv[this.BindingContext[deptPostdv].Position]["deptpositionid"].ToString();
				deptpositionBI.Delete();
				deptPostdv[this.BindingContext[deptPostdv].Position].Delete();
				ischang=true;
			}
			else
			{}		
		}

		private void butCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The mode is reset before the row work, so the buttons return to browse state
				// even if the row access throws.
				isEdit=false;
				UpdateButEnabled();
				string deptposid=deptPostdv[this.BindingContext[deptPostdv].Position]["deptpositionid"].ToString();
				// An empty id means a row added by New and never saved, so it is removed.
				// Otherwise RejectChanges restores the values as of the last AcceptChanges.
				if(deptposid.Length==0)
				{
					deptPostdv[this.BindingContext[deptPostdv].Position].Delete();
				}
				else
				{
					deptPostdv[this.BindingContext[deptPostdv].Position].Row.RejectChanges();
				}
				DgDeptDetails.Enabled=true;
 
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}

        private void butSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (cboPost.Text.Trim().Length == 0)
                {
                    MessageBox.Show("职务不能为空!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboPost.Focus();
                    return;
                }
                DataView dataDeptPosition = deptPostdv;
                // The grid and the bound controls share the form's currency manager for
                // deptPostdv, so CurrentRowIndex names the same row as the BindingContext
                // position.
                dataDeptPosition[DgDeptDetails.CurrentRowIndex]["description"] = cmbPositionLevel.Text.ToString();
                dataDeptPosition[DgDeptDetails.CurrentRowIndex]["positionname"] = cboPost.Text.ToString();
                dataDeptPosition[DgDeptDetails.CurrentRowIndex]["deptid"] = deptID;
                // int.Parse throws on empty or non-numeric text; the catch below shows that as a
                // message and the form stays in edit mode.
                dataDeptPosition[DgDeptDetails.CurrentRowIndex]["establishment"] = int.Parse(txtEstablishment.Text.ToString());
                // Commits the edit so the Select below sees the new name.
                dataDeptPosition[DgDeptDetails.CurrentRowIndex].EndEdit();
                //检查配置是否重复
                DataView dwtemp = dataDeptPosition;
                // The count includes the row being saved, so more than one match means another row
                // already has this name. Quotes are doubled for the filter syntax. Example: rows
                // "A" and "B", new row set to "B", Select returns 2, rejected. On rejection the
                // name is blanked and the form stays in edit mode.
                if (dwtemp.Table.Select("positionname='" + cboPost.Text.Replace("'", "''") + "'").Length > 1)
                {
                    MessageBox.Show("职务[" + cboPost.Text + "]已存在,请确认!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboPost.Focus();
                    dwtemp[this.BindingContext[dwtemp].Position]["positionname"] = "";
                    return;
                }

                deptpositionBI.DEPTID = deptID;
                bool change = false;
                // A new row has no original grade, and a saved row keeps its original grade until
                // the changes are accepted, so a difference here means the grade was changed in
                // this edit; only then are the salary steps rebuilt below.
                DataRow editedRow = dataDeptPosition[DgDeptDetails.CurrentRowIndex].Row;
                if (!editedRow.HasVersion(DataRowVersion.Original) || editedRow["description", DataRowVersion.Original].ToString() != cmbPositionLevel.Text)
                {
                    change = true;
                }
                deptpositionBI.DESCRIPTION = cmbPositionLevel.Text.ToString();
                deptpositionBI.POSITIONNAME = cboPost.Text.ToString();
                deptpositionBI.ESTABLISHMENT = txtEstablishment.Text.ToString();
                
                // If Update returns false, nothing below runs: the form stays in edit mode and the
                // row changes are not accepted.
                if (deptpositionBI.Update())
                {
                    //更新文档
                    if (filePath != null && filePath.Length != 0)
                    {
                        // A failed upload clears the shown name; a successful one reloads the
                        // document record to show its stored name. The path is cleared either way,
                        // so a later save does not upload it again.
                        if (!deptpositionBI.UpdateAssociatedFile(filePath))
                        {
                            txtDocumentname.Text = "";
                        }
                        else
                        {
                            _documentbi.IDValue = deptpositionBI.DOCUMENTID;
                            if (_documentbi.Retrieve())
                            {
                                btnOpen.Visible = true;
                                txtDocumentname.Text = _documentbi.DOCUMENTNAME;
                            }
                        }
                        filePath = null;
                    }

                    //更新完基本信息后，判断职务级别是否修改，如果是，就删除与该职务有关的岗级，自动重新生成
                    if (change)
                    {
                        #region 删除与此职务有关的级别
                        // Removes every salary step tied to this position before new ones are
                        // generated.
                        _salarylevelBI.DeleteByCondition("deptpositionid=" + deptpositionBI.DEPTPOSITIONID);
                        #endregion

                        #region 自动重新生成职务级别
                        // A condition that is never true returns an empty view with the table's
                        // columns, which serves as a container for the new rows.
                        DataView dvSalaryLevel = _salarylevelBI.QueryByCondition("1=2");
                        if (dvSalaryLevel != null)
                        {
                            DataView pl = (DataView)cmbPositionLevel.DataSource;

                            // SelectedIndex indexes the grade view directly, so this relies on the
                            // combo's item order matching the view's order.
                            if (cmbPositionLevel.SelectedIndex >= 0)
                            {
                                string bottom, top;
                                bottom = pl[cmbPositionLevel.SelectedIndex]["bottomsalarylevel"].ToString();
                                top = pl[cmbPositionLevel.SelectedIndex]["topsalarylevel"].ToString();

                                if (bottom.Length > 0 && top.Length > 0)
                                {
                                    // Example: bottom 3 and top 5 give "salarylevel>=3 and
                                    // salarylevel<=5". Each reference row found becomes one step,
                                    // named 1, 2, 3 in query order, copying its salary and
                                    // description.
                                    string condition = "salarylevel>=" + bottom + " and salarylevel<=" + top;
                                    DataView salarylevelrefTable = _salarylevelrefBI.QueryByCondition(condition);
                                    if (salarylevelrefTable != null && salarylevelrefTable.Count > 0)
                                    {
                                        for (int i = 0; i < salarylevelrefTable.Count; i++)
                                        {
                                            DataRowView drv = dvSalaryLevel.AddNew();
                                            drv["salarylevelid"] = DBNull.Value;
                                            drv["deptpositionid"] = deptpositionBI.DEPTPOSITIONID;
                                            drv["salarylevelname"] = (i + 1).ToString();
                                            drv["salary"] = salarylevelrefTable[i]["salary"].ToString();
                                            drv["description"] = salarylevelrefTable[i]["description"].ToString();
                                            drv.EndEdit();
                                        }

                                        // All generated steps are written in one call; if no
                                        // reference rows match, none are written and the old steps
                                        // stay deleted.
                                        _salarylevelBI.UpdateRows(dvSalaryLevel);
                                    }
                                }
                            }
                        }
                        #endregion
                    }

                    MessageBox.Show("更新成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Copies the stored values back into the row, including the id, so Cancel and
                    // Modify now treat it as saved. Setting documentid also triggers
                    // txtDocumentid_TextChanged through the binding.
                    deptPostdv[this.BindingContext[deptPostdv].Position]["deptpositionid"] = deptpositionBI.DEPTPOSITIONID;
                    deptPostdv[this.BindingContext[deptPostdv].Position]["positionname"] = deptpositionBI.POSITIONNAME;
                    deptPostdv[this.BindingContext[deptPostdv].Position]["description"] = deptpositionBI.DESCRIPTION;
                    deptPostdv[this.BindingContext[deptPostdv].Position]["documentid"] = deptpositionBI.DOCUMENTID;
                    deptPostdv[this.BindingContext[deptPostdv].Position]["establishment"] = deptpositionBI.ESTABLISHMENT;

                   
                    isEdit = false;
                    UpdateButEnabled();
                    DgDeptDetails.Enabled = true;
                    // The current values become the new originals, so the next Cancel rolls back
                    // to here and the next grade comparison starts from this grade.
                    deptPostdv.Table.AcceptChanges();
                    ischang = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

		private void butEixt_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void cboPost_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Shared by both drop-down lists; discarding keystrokes stops typing from changing the
			// selection.
			e.Handled=true;
		}

		private void DgDeptDetails_DoubleClick(object sender, System.EventArgs e)
		{
			if(ischoose)
			{
				deptpost=deptPostdv[this.BindingContext[deptPostdv].Position]["positionname"].ToString();
			}
		}

		/// <summary>
		/// 选择职务
		/// </summary>
		private void btuSelectEmployee_Click(object sender, System.EventArgs e)
		{
            
			try
			{
				// After the dialog closes, GetPost reloads the position list whether or not a
				// choice was made, and that reload clears the selection.
				PositionConfigForm frmPosition=new PositionConfigForm();
				frmPosition.IsSelect = true;
               

				DialogResult retn=frmPosition.ShowDialog();
                GetPost();
				if(retn==DialogResult.OK)
				{
					// PositionID is parsed to match the typeid ValueMember; a non-numeric id
					// throws and is shown by the catch.
					cboPost.SelectedValue=int.Parse(frmPosition.PositionID);
                    if (frmPosition.PositionLevelID != null && frmPosition.PositionLevelID.Length > 0)
                    {
                        cmbPositionLevel.SelectedValue = int.Parse(frmPosition.PositionLevelID);
                    }
                    TypeBI _typebi = BusinessFactory.TypeBI;
                    // Looks up the chosen position's type row by name and uses its attr1 value as
                    // the grade text, overriding the level chosen just above when a row is found.
                    string condition = @" kindid='48' and typename='" + cboPost.Text.ToString().Replace("'", "''") + "'";
                    DataView dv = _typebi.QueryByCondition(condition);
                    if (dv != null && dv.Count > 0)
                    {
                        cmbPositionLevel.Text = dv.Table.Rows[0]["attr1"].ToString();
                    
                    }
				}
            }
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}

		private void btnSelectDocument_Click(object sender, System.EventArgs e)
		{
			try
			{
				//解决文件打开目录不能记忆操作目录的问题
				OpenFileDialog fd=new OpenFileDialog();
				fd.FilterIndex=2;
				// RestoreDirectory puts the process's current directory back after the dialog
				// closes.
				fd.RestoreDirectory=true;

				if(fd.ShowDialog()==DialogResult.OK)
				{
					if(fd.FileName!=null&&fd.FileName.Length!=0)
					{
						this.txtDocumentname.Text=fd.FileName;
						// Only records the path; the upload happens on the next successful save.
						filePath=fd.FileName;
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}

		private void btnOpen_Click(object sender, System.EventArgs e)
		{
			if(txtDocumentid.Text.Length!=0)
			{
				_documentbi.DOCUMENTID=txtDocumentid.Text;
				// OpenFile returns a local path, which is then opened with the program associated
				// with its file type.
				string openFilePath=_documentbi.OpenFile();
				if(openFilePath!=null && openFilePath.Length!=0)
				{
					System.Diagnostics.Process.Start(openFilePath);
				}
			}
		}

		private void txtDocumentid_TextChanged(object sender, System.EventArgs e)
		{
			// Runs whenever binding moves to a row with a different documentid, so the shown
			// document name and Open button follow the current row.
			if(txtDocumentid.Text.Length!=0)
			{
				btnOpen.Enabled=true;
				_documentbi.DOCUMENTID=txtDocumentid.Text;
				if(_documentbi.Retrieve())
				{
					txtDocumentname.Text=_documentbi.DOCUMENTNAME;
					btnOpen.Visible=true;
				}
			}
			else
			{
				txtDocumentname.Text="";
				btnOpen.Enabled=false;
			}
		}

        private void cboPost_SelectedIndexChanged(object sender, EventArgs e)
        {

            TypeBI _typebi = BusinessFactory.TypeBI;
            // Runs on every selection change, including the reset in GetPost and binding moves,
            // and fills the grade text from the matching type row's attr1.
            string condition = @" kindid='48' and typename='" + cboPost.Text.ToString().Replace("'", "''") + "'";
            DataView dv = _typebi.QueryByCondition(condition);
            if (dv != null && dv.Count > 0)
            {
                cmbPositionLevel.Text = dv.Table.Rows[0]["attr1"].ToString();

            }

        }
	}
}
