/*
 * Lists product records from a business object's DataView in a grid on one tab and edits the
 * current row in bound fields on a second tab. The add, modify, save, cancel and delete buttons
 * toggle isEdit, and UpdateButEnabled uses that flag to decide which buttons, the field group and
 * the grid are enabled. Saving validates and writes the fields into the current row, copies them
 * onto productBI, and calls Update; the business error handler sets saveFailed so the save can
 * fall back into edit mode. Typing in the query box applies a prefix RowFilter on the column
 * chosen in cboQuery. When IsSelect is set, double-clicking a row copies the first three grid
 * cells into ProductID, ProductNO and ProductName and closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Data;
using humanresource.business.bi;
using static humanresource.business.ABusinessFactory;
using rennenex.business;
using rennenex.business.common;
using rennenex.framework;
using extend;
using rennenex.db;
using rennenex.windows.ui;
using humanresource.main;
using HRBusiness.config;

namespace HumanResource
{
	public class ProductModifyForm : System.Windows.Forms.Form
	{
		private rennenex.windows.ui.rennenexDataGrid dgDetails;
		/// <summary>
		/// True while a row is being added or modified; UpdateButEnabled reads it to decide which
		/// controls are enabled.
		/// </summary>
		private bool isEdit = false;
		private System.Data.DataView productdv;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butEixt;
		private System.Windows.Forms.Button butSave;
		private System.Windows.Forms.Button butdel;
		private System.Windows.Forms.Button butmodify;
		private System.Windows.Forms.Button butnewadd;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtQuery;
		private System.Windows.Forms.ComboBox cboQuery;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.GroupBox grpInfo;
		private System.Windows.Forms.TextBox txtUnit2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtUnit1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtRemo;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtProductName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtProductNO;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TabPage tbInfo;
		private System.Windows.Forms.TabPage tbList;
		private System.Windows.Forms.Panel panel1;
		private rennenex.windows.ui.rennenexCategoryControl cboSpec;
		private rennenex.windows.ui.rennenexCategoryControl cboModel;
		/// <summary>
		/// Set when a cancel or delete leaves the view empty; the add handler reads it only to
		/// rerun CheckDataViewCount.
		/// </summary>
		private bool iscancel = false;
		private bool isselect = false;
		/// <summary>
		/// Cleared just before productBI.Update and set by productBI_FireBusinessError, so the save
		/// handler sees only errors raised before Update returns.
		/// </summary>
		private bool saveFailed = false;
		/// <summary>
		/// These three stay empty unless a row is double-clicked while IsSelect is true.
		/// </summary>
		private string productid ="";
		private string productname ="";
		private string productno ="";
		/// <summary>
		/// productBI supplies the product DataView and also carries the field values and id for
		/// Update and Delete.
		/// </summary>
		private humanresource.business.bi.ProductBI productBI = humanresource.business.ABusinessFactory.BusinessFactory.ProductBI;
		private humanresource.business.bi.ProductProcedureBI productprocedureBI = humanresource.business.ABusinessFactory.BusinessFactory.ProductProcedureBI;
		private System.Windows.Forms.ImageList imageList1;
		private System.ComponentModel.IContainer components;

		public ProductModifyForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Both subscriptions are made here, so business errors are reported for the whole life
			// of the form.
			productBI.FireBusinessError+=new BusinessErrorEventHandler(productBI_FireBusinessError);
			productprocedureBI.FireBusinessError+=new BusinessErrorEventHandler(productprocedureBI_FireBusinessError);
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductModifyForm));
			this.butCancel = new System.Windows.Forms.Button();
			this.butEixt = new System.Windows.Forms.Button();
			this.butSave = new System.Windows.Forms.Button();
			this.butdel = new System.Windows.Forms.Button();
			this.butmodify = new System.Windows.Forms.Button();
			this.butnewadd = new System.Windows.Forms.Button();
			this.dgDetails = new rennenex.windows.ui.rennenexDataGrid();
			this.label8 = new System.Windows.Forms.Label();
			this.cboQuery = new System.Windows.Forms.ComboBox();
			this.txtQuery = new System.Windows.Forms.TextBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tbList = new System.Windows.Forms.TabPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tbInfo = new System.Windows.Forms.TabPage();
			this.grpInfo = new System.Windows.Forms.GroupBox();
			this.cboModel = new rennenex.windows.ui.rennenexCategoryControl();
			this.cboSpec = new rennenex.windows.ui.rennenexCategoryControl();
			this.txtUnit2 = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtUnit1 = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.txtRemo = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtProductName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtProductNO = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgDetails)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tbList.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tbInfo.SuspendLayout();
			this.grpInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// butCancel
			// 
			this.butCancel.BackColor = System.Drawing.SystemColors.Control;
			this.butCancel.Location = new System.Drawing.Point(289, 368);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(72, 24);
			this.butCancel.TabIndex = 3;
			this.butCancel.Text = "取消";
			this.butCancel.UseVisualStyleBackColor = false;
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// butEixt
			// 
			this.butEixt.BackColor = System.Drawing.SystemColors.Control;
			this.butEixt.Location = new System.Drawing.Point(435, 368);
			this.butEixt.Name = "butEixt";
			this.butEixt.Size = new System.Drawing.Size(72, 24);
			this.butEixt.TabIndex = 5;
			this.butEixt.Text = "退出";
			this.butEixt.UseVisualStyleBackColor = false;
			this.butEixt.Click += new System.EventHandler(this.butEixt_Click);
			// 
			// butSave
			// 
			this.butSave.BackColor = System.Drawing.SystemColors.Control;
			this.butSave.Location = new System.Drawing.Point(362, 368);
			this.butSave.Name = "butSave";
			this.butSave.Size = new System.Drawing.Size(72, 24);
			this.butSave.TabIndex = 4;
			this.butSave.Text = "保存";
			this.butSave.UseVisualStyleBackColor = false;
			this.butSave.Click += new System.EventHandler(this.butSave_Click);
			// 
			// butdel
			// 
			this.butdel.BackColor = System.Drawing.SystemColors.Control;
			this.butdel.Location = new System.Drawing.Point(216, 368);
			this.butdel.Name = "butdel";
			this.butdel.Size = new System.Drawing.Size(72, 24);
			this.butdel.TabIndex = 2;
			this.butdel.Text = "删除";
			this.butdel.UseVisualStyleBackColor = false;
			this.butdel.Click += new System.EventHandler(this.butdel_Click);
			// 
			// butmodify
			// 
			this.butmodify.BackColor = System.Drawing.SystemColors.Control;
			this.butmodify.Location = new System.Drawing.Point(143, 368);
			this.butmodify.Name = "butmodify";
			this.butmodify.Size = new System.Drawing.Size(72, 24);
			this.butmodify.TabIndex = 1;
			this.butmodify.Text = "修改";
			this.butmodify.UseVisualStyleBackColor = false;
			this.butmodify.Click += new System.EventHandler(this.butmodify_Click);
			// 
			// butnewadd
			// 
			this.butnewadd.BackColor = System.Drawing.SystemColors.Control;
			this.butnewadd.Location = new System.Drawing.Point(70, 368);
			this.butnewadd.Name = "butnewadd";
			this.butnewadd.Size = new System.Drawing.Size(72, 24);
			this.butnewadd.TabIndex = 0;
			this.butnewadd.Text = "新增";
			this.butnewadd.UseVisualStyleBackColor = false;
			this.butnewadd.Click += new System.EventHandler(this.butnewadd_Click);
			// 
			// dgDetails
			// 
			this.dgDetails.AlternatingBackColor = System.Drawing.Color.FromArgb(((System.Byte)(237)), ((System.Byte)(242)), ((System.Byte)(250)));
			this.dgDetails.BackColor = System.Drawing.Color.GhostWhite;
			this.dgDetails.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(248)), ((System.Byte)(248)), ((System.Byte)(255)));
			this.dgDetails.CaptionBackColor = System.Drawing.Color.WhiteSmoke;
			this.dgDetails.CaptionForeColor = System.Drawing.Color.Black;
			this.dgDetails.DataMember = "";
			this.dgDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgDetails.Font = new System.Drawing.Font("Tahoma", 8F);
			this.dgDetails.ForeColor = System.Drawing.Color.MidnightBlue;
			this.dgDetails.GridLineColor = System.Drawing.Color.RoyalBlue;
			this.dgDetails.HeaderBackColor = System.Drawing.Color.FromArgb(((System.Byte)(241)), ((System.Byte)(242)), ((System.Byte)(240)));
			this.dgDetails.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.dgDetails.HeaderForeColor = System.Drawing.Color.Black;
			this.dgDetails.LinkColor = System.Drawing.Color.Teal;
			this.dgDetails.Location = new System.Drawing.Point(0, 40);
			this.dgDetails.Name = "dgDetails";
			this.dgDetails.ParentRowsBackColor = System.Drawing.Color.Lavender;
			this.dgDetails.ParentRowsForeColor = System.Drawing.Color.MidnightBlue;
			this.dgDetails.ReadOnly = true;
			this.dgDetails.ReportTitle = "";
			this.dgDetails.RowHeaderColor = System.Drawing.Color.Black;
			this.dgDetails.RowHeaderColumnIndex = -1;
			this.dgDetails.SelectionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(10)), ((System.Byte)(36)), ((System.Byte)(106)));
			this.dgDetails.SelectionForeColor = System.Drawing.Color.GhostWhite;
			this.dgDetails.Size = new System.Drawing.Size(496, 285);
			this.dgDetails.TabIndex = 14;
			this.dgDetails.TableStyle = null;
			this.dgDetails.UseToolTip = false;
			this.dgDetails.DoubleClick += new System.EventHandler(this.dgDetails_DoubleClick);
			this.dgDetails.Click += new System.EventHandler(this.dgDetails_Click);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(8, 12);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(65, 12);
			this.label8.TabIndex = 17;
			this.label8.Text = "查询条件：";
			// 
			// cboQuery
			// 
			this.cboQuery.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboQuery.Location = new System.Drawing.Point(72, 10);
			this.cboQuery.Name = "cboQuery";
			this.cboQuery.Size = new System.Drawing.Size(120, 20);
			this.cboQuery.TabIndex = 18;
			// 
			// txtQuery
			// 
			this.txtQuery.Location = new System.Drawing.Point(200, 10);
			this.txtQuery.Name = "txtQuery";
			this.txtQuery.Size = new System.Drawing.Size(280, 21);
			this.txtQuery.TabIndex = 19;
			this.txtQuery.TextChanged += new System.EventHandler(this.txtQuery_TextChanged);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tbList);
			this.tabControl1.Controls.Add(this.tbInfo);
			this.tabControl1.ImageList = this.imageList1;
			this.tabControl1.Location = new System.Drawing.Point(8, 8);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(504, 352);
			this.tabControl1.TabIndex = 21;
			// 
			// tbList
			// 
			this.tbList.Controls.Add(this.dgDetails);
			this.tbList.Controls.Add(this.panel1);
			this.tbList.ImageIndex = 1;
			this.tbList.Location = new System.Drawing.Point(4, 23);
			this.tbList.Name = "tbList";
			this.tbList.Size = new System.Drawing.Size(496, 325);
			this.tbList.TabIndex = 1;
			this.tbList.Text = "产品列表";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.txtQuery);
			this.panel1.Controls.Add(this.cboQuery);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(496, 40);
			this.panel1.TabIndex = 20;
			// 
			// tbInfo
			// 
			this.tbInfo.Controls.Add(this.grpInfo);
			this.tbInfo.ImageIndex = 0;
			this.tbInfo.Location = new System.Drawing.Point(4, 23);
			this.tbInfo.Name = "tbInfo";
			this.tbInfo.Size = new System.Drawing.Size(496, 325);
			this.tbInfo.TabIndex = 0;
			this.tbInfo.Text = "详细信息";
			// 
			// grpInfo
			// 
			this.grpInfo.Controls.Add(this.cboModel);
			this.grpInfo.Controls.Add(this.cboSpec);
			this.grpInfo.Controls.Add(this.txtUnit2);
			this.grpInfo.Controls.Add(this.label6);
			this.grpInfo.Controls.Add(this.txtUnit1);
			this.grpInfo.Controls.Add(this.label7);
			this.grpInfo.Controls.Add(this.label3);
			this.grpInfo.Controls.Add(this.label5);
			this.grpInfo.Controls.Add(this.txtRemo);
			this.grpInfo.Controls.Add(this.label4);
			this.grpInfo.Controls.Add(this.txtProductName);
			this.grpInfo.Controls.Add(this.label2);
			this.grpInfo.Controls.Add(this.txtProductNO);
			this.grpInfo.Controls.Add(this.label1);
			this.grpInfo.Location = new System.Drawing.Point(8, 0);
			this.grpInfo.Name = "grpInfo";
			this.grpInfo.Size = new System.Drawing.Size(480, 320);
			this.grpInfo.TabIndex = 14;
			this.grpInfo.TabStop = false;
			// 
			// cboModel
			// 
			this.cboModel.FormHeight = 0;
			this.cboModel.IsReadonly = false;
			this.cboModel.IsSort = false;
			this.cboModel.KindName = null;
			this.cboModel.Location = new System.Drawing.Point(96, 114);
			this.cboModel.Name = "cboModel";
			this.cboModel.NotIsOnly = false;
			this.cboModel.Size = new System.Drawing.Size(336, 21);
			this.cboModel.TabIndex = 18;
			this.cboModel.TypeName = "";
			// 
			// cboSpec
			// 
			this.cboSpec.FormHeight = 0;
			this.cboSpec.IsReadonly = false;
			this.cboSpec.IsSort = false;
			this.cboSpec.KindName = null;
			this.cboSpec.Location = new System.Drawing.Point(96, 84);
			this.cboSpec.Name = "cboSpec";
			this.cboSpec.NotIsOnly = false;
			this.cboSpec.Size = new System.Drawing.Size(336, 21);
			this.cboSpec.TabIndex = 17;
			this.cboSpec.TypeName = "";
			// 
			// txtUnit2
			// 
			this.txtUnit2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtUnit2.Location = new System.Drawing.Point(96, 174);
			this.txtUnit2.Name = "txtUnit2";
			this.txtUnit2.Size = new System.Drawing.Size(336, 21);
			this.txtUnit2.TabIndex = 13;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(16, 176);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(47, 12);
			this.label6.TabIndex = 14;
			this.label6.Text = "单位2：";
			// 
			// txtUnit1
			// 
			this.txtUnit1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtUnit1.Location = new System.Drawing.Point(96, 144);
			this.txtUnit1.Name = "txtUnit1";
			this.txtUnit1.Size = new System.Drawing.Size(336, 21);
			this.txtUnit1.TabIndex = 11;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(16, 146);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(47, 12);
			this.label7.TabIndex = 12;
			this.label7.Text = "单位1：";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 116);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(65, 12);
			this.label3.TabIndex = 10;
			this.label3.Text = "产品型号：";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(16, 86);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(65, 12);
			this.label5.TabIndex = 8;
			this.label5.Text = "产品规格：";
			// 
			// txtRemo
			// 
			this.txtRemo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRemo.Location = new System.Drawing.Point(96, 204);
			this.txtRemo.Multiline = true;
			this.txtRemo.Name = "txtRemo";
			this.txtRemo.Size = new System.Drawing.Size(336, 88);
			this.txtRemo.TabIndex = 3;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(16, 210);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(41, 12);
			this.label4.TabIndex = 6;
			this.label4.Text = "备注：";
			// 
			// txtProductName
			// 
			this.txtProductName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProductName.Location = new System.Drawing.Point(96, 54);
			this.txtProductName.Name = "txtProductName";
			this.txtProductName.Size = new System.Drawing.Size(336, 21);
			this.txtProductName.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(65, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "产品名称：";
			// 
			// txtProductNO
			// 
			this.txtProductNO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProductNO.Location = new System.Drawing.Point(96, 24);
			this.txtProductNO.Name = "txtProductNO";
			this.txtProductNO.Size = new System.Drawing.Size(336, 21);
			this.txtProductNO.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 26);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "产品代号：";
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "layout_content.png");
			this.imageList1.Images.SetKeyName(1, "application_view_detail.png");
			// 
			// ProductModifyForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(522, 407);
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
			this.Name = "ProductModifyForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "产品种类配置";
			this.Load += new System.EventHandler(this.WorkingManageForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgDetails)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tbList.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.tbInfo.ResumeLayout(false);
			this.grpInfo.ResumeLayout(false);
			this.grpInfo.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Meant to be read by the caller after the form closes, in pick mode.
		/// </summary>
		public string ProductNO
		{
			get{ return productno;}
		}
		public string ProductID
		{
			get{ return productid;}
		}
		public string ProductName
		{
			get{ return productname;}
		}
		/// <summary>
		/// When true, a grid double-click picks the row and closes the form instead of doing
		/// nothing.
		/// </summary>
		public bool IsSelect
		{
			set{isselect =value;}
		}
		/// <summary>
		/// Doubles single quotes so the text can sit inside a quoted filter literal, e.g. O'Neil
		/// becomes O''Neil; null becomes an empty string.
		/// </summary>
		private static string EscapeFilterValue(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}
		/// <summary>
		/// An empty view disables the grid. Otherwise only ReadOnly is set, and Enabled keeps
		/// whatever the caller chose.
		/// </summary>
		private void CheckDataViewCount()
		{
			if(productdv.Count==0)
			{
				dgDetails.ReadOnly = false;
				dgDetails.Enabled = false;
			}
			else
			{
				dgDetails.ReadOnly = true;
			}
		}
		private void UpdateButEnabled()
		{
			if(isEdit)
			{
				butnewadd.Enabled = false;
				butmodify.Enabled =false;
				butdel.Enabled =false;
				butSave.Enabled =true;
				butCancel.Enabled = true;
				grpInfo.Enabled = true;
				dgDetails.Enabled =false;

			}
			else
			{
				butnewadd.Enabled = true;
				butmodify.Enabled =true;
				butdel.Enabled =true;
				butSave.Enabled =false;
				butCancel.Enabled = false;
				grpInfo.Enabled = false;
				dgDetails.Enabled = true;
			}
			// Runs last so that an empty view disables the grid even in the non-edit branch.
			CheckDataViewCount();
		}

		/// <summary>
		/// Reuses the first table style or creates one, always mapped to the view's table name. The
		/// Load handler assigns DataSource before calling this.
		/// </summary>
		private void BindingDgDeils()
		{
			dgDetails.CaptionText = "产品信息管理";
			if(dgDetails.TableStyles.Count>0)
			{
				dgDetails.TableStyles[0].MappingName = productdv.Table.TableName;
			}
			else
			{
				DataGridTableStyle dataGridTableStyle = new DataGridTableStyle();
				dataGridTableStyle.MappingName = productdv.Table.TableName;
				dgDetails.TableStyles.Add(dataGridTableStyle);
			}
			dgDetails.TableStyles[0].AlternatingBackColor = Color.FromArgb(237,242,250);			
			dgDetails.TableStyles[0].BackColor = Color.GhostWhite;
			dgDetails.TableStyles[0].ForeColor = Color.Black;
			dgDetails.TableStyles[0].GridLineColor = Color.FromArgb(128,128,128);
			dgDetails.TableStyles[0].HeaderBackColor = Color.FromArgb(241,242,240);
			dgDetails.TableStyles[0].HeaderForeColor = Color.Black;
			dgDetails.TableStyles[0].SelectionBackColor = Color.FromArgb(10,36,106);
			dgDetails.TableStyles[0].SelectionForeColor  = Color.GhostWhite;

			// A width of 0 hides the productid column; NullText "" shows DBNull cells as blank
			// instead of "(null)".
			dgDetails.TableStyles[0].GridColumnStyles["productid"].Width =0;
			dgDetails.TableStyles[0].GridColumnStyles["description"].NullText="";
			dgDetails.TableStyles[0].GridColumnStyles["productcode"].NullText="";
			dgDetails.TableStyles[0].GridColumnStyles["productname"].NullText="";
			dgDetails.TableStyles[0].GridColumnStyles["producttype1"].NullText="";
			dgDetails.TableStyles[0].GridColumnStyles["description"].Width =200;	
			dgDetails.TableStyles[0].GridColumnStyles["producttype2"].NullText="";
			dgDetails.TableStyles[0].GridColumnStyles["unit1"].NullText="";
			dgDetails.TableStyles[0].GridColumnStyles["unit2"].NullText="";
		}
		
		/// <summary>
		/// Binds every edit field to the same productdv, so all of them follow
		/// BindingContext[productdv].Position, which the button handlers move and read. Load calls
		/// this once.
		/// </summary>
		private void BindingText()
		{
			txtProductNO.DataBindings.Add("Text",productdv,"productcode");
			txtProductName.DataBindings.Add("Text",productdv,"productname");
			txtRemo.DataBindings.Add("Text",productdv,"description");
			txtUnit1.DataBindings.Add("Text",productdv,"unit1");
			txtUnit2.DataBindings.Add("Text",productdv,"unit2");
			cboSpec.DataBindings.Add("TypeName",productdv,"producttype1");
			cboModel.DataBindings.Add("TypeName",productdv,"producttype2");
		}

		/// <summary>
		/// Rejects a blank code or name, then writes the trimmed values into the current row and
		/// commits the edit. Duplicates are checked against the whole table afterwards, so a count
		/// above 1 means another row matches as well as this one.
		/// </summary>
		private bool CheckOnlyValue()
		{
			if(txtProductNO.Text.Trim().Length==0)
			{
				MessageBox.Show("请输入产品号!","提示",
					MessageBoxButtons.OK,MessageBoxIcon.Asterisk); 
				txtProductNO.Focus();
				return false;
			}
			if(txtProductName.Text.Trim().Length==0)
			{
				MessageBox.Show("请输入产品号为"+txtProductNO.Text+"的产品名称!","提示",
					MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				txtProductName.Focus();
				return false;
			}
			DataView dv = productdv;
			dv[this.BindingContext[dv].Position]["productcode"]=txtProductNO.Text.Trim();
			dv[this.BindingContext[dv].Position]["productname"]=txtProductName.Text.Trim();
			dv[this.BindingContext[dv].Position]["producttype1"]=cboSpec.TypeName;
			dv[this.BindingContext[dv].Position]["producttype2"]=cboModel.TypeName;
			// The edit is ended before Table.Select so the search sees the values just written,
			// not the row's older ones.
			dv[this.BindingContext[dv].Position].EndEdit();
			this.BindingContext[dv].EndCurrentEdit();
			// Example: if another row already has code A001 and the user enters A001, Select
			// returns 2 rows, the code is cleared, and the save is refused.
			if(dv.Table.Select("productcode='"+EscapeFilterValue(txtProductNO.Text)+"'").Length>1)
			{
				MessageBox.Show("产品号["+txtProductNO.Text+"]已存在,请确认!","提示",
					MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				txtProductNO.Focus();
				dv[this.BindingContext[dv].Position]["productcode"]="";
				return false;
			}
			// The name check narrows by spec and model only when they are non-blank. For example,
			// name Bolt with spec M6 gives "productname='Bolt' and  producttype1='M6'".
			StringBuilder queryStr = new StringBuilder();
			queryStr.Append("productname='"+EscapeFilterValue(txtProductName.Text)+"'");
			if(cboSpec.TypeName!=null && cboSpec.TypeName.Trim().Length>0 )
			{
				queryStr.Append(" and  producttype1='"+EscapeFilterValue(cboSpec.TypeName)+"'");
			}
			if(cboModel.TypeName!=null && cboModel.TypeName.Trim().Length>0)
			{
				queryStr.Append(" and producttype2='"+EscapeFilterValue(cboModel.TypeName)+"'");
			}
			if(dv.Table.Select(queryStr.ToString()).Length>1)
			{
				MessageBox.Show("产品["+txtProductName.Text+"]已存在,请确认!","提示",
					MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				txtProductName.Focus();
				dv[this.BindingContext[dv].Position]["productname"]="";
				return false;
			}
			return true;
		}
		/// <summary>
		/// The order of these items must match the case numbers in txtQuery_TextChanged: 0 is code,
		/// 1 is name, 2 is producttype1, 3 is producttype2.
		/// </summary>
		private void LoadSpecModel()
		{
			cboQuery.Items.Add("产品代号");
			cboQuery.Items.Add("产品名称");
			cboQuery.Items.Add("产品规格");
			cboQuery.Items.Add("产品型号");
			cboQuery.SelectedIndex = 0;
		}
		/// <summary>
		/// The order matters. Category controls are set up first, then the view is fetched and
		/// bound to the grid before its column styles are configured, and the field bindings come
		/// before the first enable pass.
		/// </summary>
		private void WorkingManageForm_Load(object sender, System.EventArgs e)
		{
			InitControls();
			productdv = productBI.ProductDataView;
			dgDetails.DataSource = productdv;			
			BindingDgDeils();
			BindingText();
			UpdateButEnabled();
			if(productdv!=null &&productdv.Count==0)
			{
				dgDetails.Enabled = false;
			}
			LoadSpecModel();
		}
		/// <summary>
		/// Sets up both category pickers and inserts the "无" entry. Any exception is shown in a
		/// message box, and loading still continues.
		/// </summary>
		private void InitControls()
		{
			try
			{
				cboSpec.KindName ="产品规格";
				cboModel.KindName = "产品型号";
				cboSpec.InsertNewType("无");
				cboModel.InsertNewType("无");
				cboSpec.FormTitle="产品规格";
				cboModel.FormTitle="产品型号";
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}
		private void butEixt_Click(object sender, System.EventArgs e)
		{
			Close();		
		}

		/// <summary>
		/// Clearing txtQuery fires TextChanged, which installs a like filter. RowFilter is reset
		/// afterwards so the appended row is visible and lands last in the view.
		/// </summary>
		private void butnewadd_Click(object sender, System.EventArgs e)
		{
			txtQuery.Text ="";
			productdv.RowFilter = "";
			cboModel.TypeName = "无";
			cboSpec.TypeName = "无";
			isEdit = true;
			UpdateButEnabled();
			// Clears the id for the new record; butSave_Click later copies productBI.PRODUCTID
			// back into the row.
			productBI.PRODUCTID="";
			if(iscancel)
			{
				CheckDataViewCount();
			}
			productdv.AddNew();
			this.BindingContext[productdv].Position = productdv.Count-1;
			txtProductNO.Focus();
			CheckDataViewCount();
			panel1.Enabled = false;
			tabControl1.SelectedTab = tbInfo;
			txtProductNO.Focus();
		}

		/// <summary>
		/// A row with an empty productid was never saved, so it is removed. A saved row has its
		/// values reverted to the state of its last AcceptChanges.
		/// </summary>
		private void butCancel_Click(object sender, System.EventArgs e)
		{
			isEdit = false;
			UpdateButEnabled();			
			// UpdateButEnabled has already run at this point, so its emptiness check used the row
			// count from before this delete.
			string pid = productdv[this.BindingContext[productdv].Position]["productid"].ToString();
			if(pid.Length ==0)
			{
				productdv[this.BindingContext[productdv].Position].Delete();
			}
			else
			{
				productdv[this.BindingContext[productdv].Position].Row.RejectChanges();
			}
			if(productdv.Count==0)
			{
				iscancel = true;
			}
			panel1.Enabled = true;
			tabControl1.SelectedTab = tbList;
		}

		/// <summary>
		/// Edit mode is left before Update. If saveFailed is set during the call, the branch below
		/// re-enters edit mode and keeps the row.
		/// </summary>
		private void butSave_Click(object sender, System.EventArgs e)
		{
			if(CheckOnlyValue())
			{
				this.BindingContext[productdv].EndCurrentEdit();
				isEdit = false;
				UpdateButEnabled();
				dgDetails.Enabled = true;
				panel1.Enabled = true;
				productBI.PRODUCTNAME = txtProductName.Text;			
				productBI.PRODUCTCODE= txtProductNO.Text;				
				productBI.DESCRIPTION = txtRemo.Text;
				productBI.PRODUCTTYPE1 = cboSpec.TypeName;
				productBI.PRODUCTTYPE2 = cboModel.TypeName;
				productBI.UNIT1 = txtUnit1.Text;
				productBI.UNIT2 = txtUnit2.Text;
				saveFailed = false;
				productBI.Update();
				if(saveFailed)
				{
					// Restores the id from the row, which is empty for a new row, so a retry
					// targets the same record.
					productBI.PRODUCTID = productdv[this.BindingContext[productdv].Position]["productid"].ToString();
					isEdit = true;
					UpdateButEnabled();
					panel1.Enabled = false;
					return;
				}
				// Copies the id and types from productBI into the row, then calls AcceptChanges. A
				// later Cancel then reverts only to this saved state and sees a non-empty
				// productid.
				productdv[this.BindingContext[productdv].Position]["productid"] = productBI.PRODUCTID;
				productdv[this.BindingContext[productdv].Position]["producttype1"] = productBI.PRODUCTTYPE1;	
				productdv[this.BindingContext[productdv].Position]["producttype2"] = productBI.PRODUCTTYPE2;	
				productdv[this.BindingContext[productdv].Position].Row.AcceptChanges();
				tabControl1.SelectedTab = tbList;
			}
		}

		/// <summary>
		/// Takes the id of the current row so that the next Update applies to that record.
		/// </summary>
		private void butmodify_Click(object sender, System.EventArgs e)
		{
			if(productdv.Count>0)
			{ 
			
					isEdit = true;
					UpdateButEnabled();
					dgDetails.Enabled = false;
					panel1.Enabled = false;
					productBI.PRODUCTID=productdv[this.BindingContext[productdv].Position]["productid"].ToString();
					tabControl1.SelectedTab = tbInfo;
			}
		}

		/// <summary>
		/// The row leaves the view only when productBI.Delete returns true; otherwise the row stays
		/// where it is.
		/// </summary>
		private void butdel_Click(object sender, System.EventArgs e)
		{
			if(productdv.Count>0)
			{				
				string pid =productdv[this.BindingContext[productdv].Position]["productid"].ToString();
				productBI.PRODUCTID = pid;
				if(productBI.Delete())
				{
					productdv[this.BindingContext[productdv].Position].Delete();
				}
				if(productdv.Count==0)
				{
					iscancel = true;
				}

			}			
		}
		/// <summary>
		/// Fires for any productBI error, but only butSave_Click clears and reads saveFailed.
		/// </summary>
		private void productBI_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			saveFailed = true;
			MessageBox.Show(e.ErrMsg, e.OperateInfo,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
		}

		private void dgDetails_Click(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Acts only in pick mode and only when rows are visible. The grid's [row, column] indexer
		/// returns cell values by display column, 0 to 2.
		/// </summary>
		private void dgDetails_DoubleClick(object sender, System.EventArgs e)
		{
            try
            {
				if( dgDetails.VisibleRowCount>0)
				{
					if(isselect)
					{						
						productid =dgDetails[dgDetails.CurrentRowIndex,0].ToString();
						productno =dgDetails[dgDetails.CurrentRowIndex,1].ToString();
						productname =dgDetails[dgDetails.CurrentRowIndex,2].ToString();
						this.Close();
					}
				}
            }
            catch(System.Exception ex)
            {
                MessageBox.Show(ex.Message,"提示",
                    MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            }
		}
		/// <summary>
		/// Prefix match on the chosen column. For example, index 1 with text Bo gives "productname
		/// like 'Bo%'". Any other index leaves the filter unchanged. A pattern the LIKE syntax
		/// rejects throws an exception, which is shown in a message box.
		/// </summary>
		private void txtQuery_TextChanged(object sender, System.EventArgs e)
		{
            try
            {
                switch(cboQuery.SelectedIndex)
				{
					case 0:
						productdv.RowFilter = "productcode like '"+EscapeFilterValue(txtQuery.Text)+"%'";
						break;
					case 1:
						productdv.RowFilter = "productname like '"+EscapeFilterValue(txtQuery.Text) +"%'";
						break;
					case 2:
						productdv.RowFilter = "producttype1 like '"+EscapeFilterValue(txtQuery.Text) +"%'";
						break;
					case 3:
						productdv.RowFilter = "producttype2 like '"+EscapeFilterValue(txtQuery.Text)+"%'";
						break;
				}
            }
            catch(System.Exception ex)
            {
                MessageBox.Show(ex.Message,"提示",
                    MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            }
		}	
		/// <summary>
		/// Only shows the message; unlike the productBI handler, it leaves saveFailed untouched.
		/// </summary>
		private void productprocedureBI_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg, e.OperateInfo,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
		}

	}
}
