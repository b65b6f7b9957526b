/*
 * Shows a dialog listing region-code locations in a grid so the user can browse, add, edit, delete
 * and pick one. Infodv holds the rows bound to the grid. Load fills it for one fixed province
 * code. Typing a two-digit code reloads it for that province, and longer input filters it by code
 * prefix. After the shared editor dialog saves, the list is reloaded for the province of the
 * grid's current row. Choosing a row copies its province, city and county columns into read-only
 * properties and sets DialogResult to OK, so the caller reads them after ShowDialog returns.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Data;

namespace HumanResource
{
	/// <summary>
	/// 添加省份城市基础信息表单
	/// </summary>
	public class LocalConfigForm : System.Windows.Forms.Form
	{
		#region 变量声明
		/// <summary>
		/// The "选择" button; its handler captures the current row and sets DialogResult, which
		/// closes the form when it is shown modally.
		/// </summary>
		private System.Windows.Forms.Button butEixt;
		private System.Windows.Forms.Button butmodify;
		private System.Windows.Forms.Button butnewadd;
		private rennenex.windows.ui.rennenexDataGrid dgDetails;	//信息列表
		/// <summary>
		/// Replaced by a new view on each reload, so a RowFilter set on the old view does not carry
		/// over.
		/// </summary>
		private System.Data.DataView Infodv;    //信息
		private System.Data.DataView ProvinceNamedv;	//省份名称
		// 数据类实例化
		private rennenex.business.bi.LocationConfigBI locationConfigBI = humanresource.business.ABusinessFactory.BusinessFactory.LocationConfigBI;
		// 省份信息类实例化
		private rennenex.business.bi.ProvinceBI provinceBI = humanresource.business.ABusinessFactory.BusinessFactory.ProvinceBI;
		/// <summary>
		/// Read by UpdateButEnabled, where true disables adding, modifying, deleting and the grid
		/// together.
		/// </summary>
		private bool isEdit = false;
		private System.Windows.Forms.Button butdel;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtCode;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// These stay null until a selection is made with a current row, then hold grid columns 1,
		/// 2 and 3 of that row.
		/// </summary>
		private string _province = null;
		private string _city = null;
		private string _county = null;
		#endregion

		#region 属性

		public string Province
		{
			get{return _province;}
		}
		public string City
		{
			get{return _city;}
		}
		public string County
		{
			get{return _county;}
		}
	

		#endregion



		#region 构造 析构
		public LocalConfigForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Business errors from the province service are shown as message boxes through
			// provinceBI_FireBusinessError.
			provinceBI.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(provinceBI_FireBusinessError);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing) 
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows 窗体设计器生成的相关代码
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.butEixt = new System.Windows.Forms.Button();
			this.butmodify = new System.Windows.Forms.Button();
			this.butnewadd = new System.Windows.Forms.Button();
			this.dgDetails = new rennenex.windows.ui.rennenexDataGrid();
			this.butdel = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.txtCode = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.dgDetails)).BeginInit();
			this.SuspendLayout();
			// 
			// butEixt
			// 
			this.butEixt.Location = new System.Drawing.Point(527, 12);
			this.butEixt.Name = "butEixt";
			this.butEixt.Size = new System.Drawing.Size(64, 23);
			this.butEixt.TabIndex = 10;
			this.butEixt.Text = "选择";
			this.butEixt.Click += new System.EventHandler(this.butEixt_Click);
			// 
			// butmodify
			// 
			this.butmodify.Location = new System.Drawing.Point(389, 12);
			this.butmodify.Name = "butmodify";
			this.butmodify.Size = new System.Drawing.Size(64, 23);
			this.butmodify.TabIndex = 6;
			this.butmodify.Text = "修改";
			this.butmodify.Click += new System.EventHandler(this.butmodify_Click);
			// 
			// butnewadd
			// 
			this.butnewadd.Location = new System.Drawing.Point(320, 12);
			this.butnewadd.Name = "butnewadd";
			this.butnewadd.Size = new System.Drawing.Size(64, 23);
			this.butnewadd.TabIndex = 5;
			this.butnewadd.Text = "新增";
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
			this.dgDetails.FlatMode = false;
			this.dgDetails.Font = new System.Drawing.Font("Tahoma", 8F);
			this.dgDetails.ForeColor = System.Drawing.Color.MidnightBlue;
			this.dgDetails.GridLineColor = System.Drawing.Color.RoyalBlue;
			this.dgDetails.HeaderBackColor = System.Drawing.Color.MidnightBlue;
			this.dgDetails.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.dgDetails.HeaderForeColor = System.Drawing.Color.Lavender;
			this.dgDetails.LinkColor = System.Drawing.Color.Teal;
			this.dgDetails.Location = new System.Drawing.Point(8, 48);
			this.dgDetails.Name = "dgDetails";
			this.dgDetails.ParentRowsBackColor = System.Drawing.Color.Lavender;
			this.dgDetails.ParentRowsForeColor = System.Drawing.Color.MidnightBlue;
			this.dgDetails.ReadOnly = true;
			this.dgDetails.ReportTitle = "";
			this.dgDetails.RowHeaderColor = System.Drawing.Color.Black;
			this.dgDetails.RowHeaderColumnIndex = -1;
			this.dgDetails.SelectionBackColor = System.Drawing.Color.Teal;
			this.dgDetails.SelectionForeColor = System.Drawing.Color.PaleGreen;
			this.dgDetails.Size = new System.Drawing.Size(584, 376);
			this.dgDetails.TabIndex = 33;
			this.dgDetails.TableStyle = null;
			this.dgDetails.UseToolTip = false;
			this.dgDetails.DoubleClick += new System.EventHandler(this.dgDetails_DoubleClick);
			// 
			// butdel
			// 
			this.butdel.Location = new System.Drawing.Point(458, 12);
			this.butdel.Name = "butdel";
			this.butdel.Size = new System.Drawing.Size(64, 23);
			this.butdel.TabIndex = 7;
			this.butdel.Text = "删除";
			this.butdel.Click += new System.EventHandler(this.butdel_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(16, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(116, 17);
			this.label5.TabIndex = 34;
			this.label5.Text = "身份证中区域编码：";
			// 
			// txtCode
			// 
			this.txtCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCode.Location = new System.Drawing.Point(136, 14);
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new System.Drawing.Size(152, 21);
			this.txtCode.TabIndex = 35;
			this.txtCode.Text = "";
			this.txtCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCode_KeyPress);
			this.txtCode.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
			// 
			// LocalConfigForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(602, 431);
			this.Controls.Add(this.txtCode);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.butEixt);
			this.Controls.Add(this.butdel);
			this.Controls.Add(this.butmodify);
			this.Controls.Add(this.butnewadd);
			this.Controls.Add(this.dgDetails);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LocalConfigForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "添加信息";
			this.Load += new System.EventHandler(this.AddCityForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgDetails)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region 通用方法
		/// <summary>
		/// 控制按钮模式
		/// </summary>
		private void UpdateButEnabled()
		{
			if (isEdit)
			{
				butnewadd.Enabled = false;
				butmodify.Enabled = false;
				butdel.Enabled = false;
				dgDetails.Enabled = false;
			}
			else
			{
				butnewadd.Enabled = true;
				butmodify.Enabled = true;
				butdel.Enabled = true;
				dgDetails.Enabled = true;
			}
		}

		/// <summary>
		/// 绑定信息
		/// </summary>
		private void BindingDgDeils()
		{
			this.dgDetails.CaptionText = "信息列表";

			// An existing first table style is reused; otherwise one is added, so that
			// TableStyles[0] exists for the lines below.
			if (this.dgDetails.TableStyles.Count > 0)
			{
				
			}
			else
			{
				DataGridTableStyle dt = new DataGridTableStyle();
				this.dgDetails.TableStyles.Add(dt);
			}

			this.dgDetails.DataSource = Infodv;

			// The style only applies to the bound rows when MappingName equals the source table's
			// name.
			this.dgDetails.TableStyles[0].MappingName = Infodv.Table.TableName;

			this.dgDetails.TableStyles[0].AlternatingBackColor = Color.FromArgb(237,242,250);
			this.dgDetails.TableStyles[0].BackColor = Color.GhostWhite;
			this.dgDetails.TableStyles[0].ForeColor = Color.Black;
			this.dgDetails.TableStyles[0].GridLineColor = Color.FromArgb(128,128,128);
			this.dgDetails.TableStyles[0].HeaderBackColor = Color.FromArgb(241,242,240);
			this.dgDetails.TableStyles[0].HeaderForeColor = Color.Black;
			this.dgDetails.TableStyles[0].SelectionBackColor = Color.FromArgb(10,36,106);
			this.dgDetails.TableStyles[0].SelectionForeColor = Color.GhostWhite;
		}
		#endregion

		#region 初始化数据
		/// <summary>
		/// 加载信息
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AddCityForm_Load(object sender, System.EventArgs e)
		{
			// The first list uses a hard-coded province code; the user switches provinces by
			// typing a different two-digit prefix.
			Infodv = locationConfigBI.GetLocationsByProvinceCode("11");
			//绑定数据源记录
			this.dgDetails.DataSource = Infodv;
			ProvinceNamedv = provinceBI.QueryByCondition(null);
		}

		#endregion

		#region 事件处理方法
		/// <summary>
		/// 新增信息
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void butnewadd_Click(object sender, System.EventArgs e)
		{
			// Adding passes an empty CountyNO, while modify and double-click pass an existing
			// code.
			AddCtiyCodeForm cityfrm = new AddCtiyCodeForm();
			cityfrm.CountyNO = "";
			cityfrm.ShowDialog();
			if (cityfrm.IsSave)
			{
				if (Infodv.Count > 0)
				{
					// The province prefix is the first two characters of column 0 in the current
					// row; for a row code "123456" the list reloads for "12".
					Infodv = locationConfigBI.GetLocationsByProvinceCode( this.dgDetails[this.dgDetails.CurrentCell.RowNumber, 0].ToString().Substring(0, 2) );
					this.dgDetails.DataSource = Infodv;
				}
			}
		}

		/// <summary>
		/// 修改信息
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void butmodify_Click(object sender, System.EventArgs e)
		{
			// The typed code must have at least two characters before the editor opens.
			if (txtCode.Text.Length > 1)
			{
				AddCtiyCodeForm cityfrm = new AddCtiyCodeForm();
				cityfrm.CountyNO = txtCode.Text;
				cityfrm.ShowDialog();
				if (cityfrm.IsSave)
				{
					if (Infodv.Count > 0)
					{
						Infodv = locationConfigBI.GetLocationsByProvinceCode( this.dgDetails[this.dgDetails.CurrentCell.RowNumber, 0].ToString().Substring(0, 2) );
						this.dgDetails.DataSource = Infodv;
					}
				}
			}
			else
			{
				MessageBox.Show("输入区域号码有误，请确认!","提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// 删除信息
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void butdel_Click(object sender, System.EventArgs e)
		{
			if (Infodv.Count > 0)
			{
				// DataView.Delete throws when AllowDelete is false, so deletion is switched on
				// first.
				if (!Infodv.AllowDelete) 
				{
					Infodv.AllowDelete = true;
				}
				// The BindingContext position is the grid's current row; its "区域码" value tells the
				// service which record to delete before the row is removed from the view.
				locationConfigBI.LocationCode = Infodv[this.BindingContext[Infodv].Position]["区域码"].ToString();
				locationConfigBI.Delete();
				Infodv[this.BindingContext[Infodv].Position].Delete();
				// Clearing the text raises TextChanged with length 0, which neither reloads nor
				// filters, so the current list and filter stay.
				txtCode.Text = "";
			}
		}

		/// <summary>
		/// 选择
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void butEixt_Click(object sender, System.EventArgs e)
		{
			// CurrentRowIndex is -1 when no row is current; the properties then keep their earlier
			// values, but OK is still returned.
			if(this.dgDetails.CurrentRowIndex >=0)
			{
				_province = this.dgDetails[this.dgDetails.CurrentRowIndex,1].ToString();
				_city = this.dgDetails[this.dgDetails.CurrentRowIndex,2].ToString();
				_county = this.dgDetails[this.dgDetails.CurrentRowIndex,3].ToString() ;
			}
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// 错误提示
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void provinceBI_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg,e.OperateInfo,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
		}

		private void txtCode_TextChanged(object sender, System.EventArgs e)
		{
			// Exactly two characters reload that province. For "1234", the view is filtered to
			// codes that start with "1234". One character does nothing.
			if(txtCode.Text.Length==2)
			{
				Infodv = locationConfigBI.GetLocationsByProvinceCode(txtCode.Text.Substring(0, 2) );
				this.dgDetails.DataSource = Infodv;
			}
			else if(txtCode.Text.Length>2)
				Infodv.RowFilter = "区域码 like '"+txtCode.Text.Replace("'", "''")+"%'";
		}

		private void dgDetails_DoubleClick(object sender, System.EventArgs e)
		{
			// This guard stops the editor from opening when no row is current.
			if (this.dgDetails.CurrentRowIndex < 0)
				return;
			AddCtiyCodeForm cityfrm = new AddCtiyCodeForm();
			cityfrm.CountyNO = this.dgDetails[this.dgDetails.CurrentRowIndex,0].ToString();
			cityfrm.ShowDialog();
			if (cityfrm.IsSave)
			{
				if (Infodv.Count > 0)
				{
					Infodv = locationConfigBI.GetLocationsByProvinceCode( this.dgDetails[this.dgDetails.CurrentCell.RowNumber, 0].ToString().Substring(0, 2) );
					this.dgDetails.DataSource = Infodv;
				}
			}
		}

		/// <summary>
		/// Only the characters '0' to '9' (codes 48–57) and backspace (8) are accepted; any other
		/// key press is marked handled and dropped.
		/// </summary>
		private void txtCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if((e.KeyChar<48||e.KeyChar>57)&&e.KeyChar!=8)
			{
				e.Handled=true;
			}
		}

		#endregion

		
	}
}
