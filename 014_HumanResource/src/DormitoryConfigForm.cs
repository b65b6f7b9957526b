/*
 * Windows Forms dialog for keeping dormitory records, with a grid of dormitories and four text
 * boxes bound to the grid's current row. On load it fetches dormitory and room data through two
 * business objects into DataViews. The isEdit flag and UpdateButEnabled switch the form between
 * browsing and editing. Add appends a blank row, cancel deletes or reverts it, and save validates
 * with TextCheck, copies the text into dormitoryBI, calls Update and writes the returned id back
 * before accepting the row. Delete is refused while any room row carries the dormitory's id.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace HumanResource
{
	public class DormitoryConfigForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butEixt;
		private System.Windows.Forms.Button butdel;
		private System.Windows.Forms.Button butmodify;
		private System.Windows.Forms.Button butnewadd;
		private System.Windows.Forms.Button butSave;
		private System.Data.DataView dormitorydv;
		private System.Data.DataView roomdv;
		/// <summary>
		/// Holds the field values and DORMITORYID that Update and Delete work with, so those
		/// properties are set just before each call.
		/// </summary>
		private humanresource.business.bi.DormitoryBI dormitoryBI = humanresource.business.ABusinessFactory.BusinessFactory.DormitoryBI;
		private humanresource.business.bi.RoomBI roomBI = humanresource.business.ABusinessFactory.BusinessFactory.RoomBI;
		/// <summary>
		/// True while a row is being added or modified; UpdateButEnabled reads it to choose which
		/// controls work.
		/// </summary>
		private bool isEdit = false;
		/// <summary>
		/// Set when cancel or delete leaves the view empty; butnewadd_Click then rechecks the
		/// grid's read-only state before adding.
		/// </summary>
		private bool iscancel = false;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox grbInfo;
		private System.Windows.Forms.Label label4;
		private rennenex.windows.ui.rennenexDataGrid dgDormitory;
		private System.Windows.Forms.TextBox txtdormitoryaddress;
		private System.Windows.Forms.TextBox txtdescription;
		private System.Windows.Forms.TextBox txtTelePhone;
		private System.Windows.Forms.TextBox txtDormitoryName;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DormitoryConfigForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Business-layer errors from both objects are shown through the handlers at the end of
			// the form.
			this.dormitoryBI.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(dormitoryBI_FireBusinessError);
			this.roomBI.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(roomBI_FireBusinessError);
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
			this.butCancel = new System.Windows.Forms.Button();
			this.butEixt = new System.Windows.Forms.Button();
			this.butSave = new System.Windows.Forms.Button();
			this.butdel = new System.Windows.Forms.Button();
			this.butmodify = new System.Windows.Forms.Button();
			this.butnewadd = new System.Windows.Forms.Button();
			this.dgDormitory = new rennenex.windows.ui.rennenexDataGrid();
			this.grbInfo = new System.Windows.Forms.GroupBox();
			this.txtdormitoryaddress = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtdescription = new System.Windows.Forms.TextBox();
			this.txtTelePhone = new System.Windows.Forms.TextBox();
			this.txtDormitoryName = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dgDormitory)).BeginInit();
			this.grbInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// butCancel
			// 
			this.butCancel.BackColor = System.Drawing.SystemColors.Control;
			this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.butCancel.Location = new System.Drawing.Point(248, 128);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(64, 23);
			this.butCancel.TabIndex = 3;
			this.butCancel.Text = "取消";
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// butEixt
			// 
			this.butEixt.BackColor = System.Drawing.SystemColors.Control;
			this.butEixt.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.butEixt.Location = new System.Drawing.Point(392, 128);
			this.butEixt.Name = "butEixt";
			this.butEixt.Size = new System.Drawing.Size(64, 23);
			this.butEixt.TabIndex = 5;
			this.butEixt.Text = "退出";
			this.butEixt.Click += new System.EventHandler(this.butEixt_Click);
			// 
			// butSave
			// 
			this.butSave.BackColor = System.Drawing.SystemColors.Control;
			this.butSave.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.butSave.Location = new System.Drawing.Point(320, 128);
			this.butSave.Name = "butSave";
			this.butSave.Size = new System.Drawing.Size(64, 23);
			this.butSave.TabIndex = 4;
			this.butSave.Text = "保存";
			this.butSave.Click += new System.EventHandler(this.butSave_Click);
			// 
			// butdel
			// 
			this.butdel.BackColor = System.Drawing.SystemColors.Control;
			this.butdel.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.butdel.Location = new System.Drawing.Point(176, 128);
			this.butdel.Name = "butdel";
			this.butdel.Size = new System.Drawing.Size(64, 23);
			this.butdel.TabIndex = 2;
			this.butdel.Text = "删除";
			this.butdel.Click += new System.EventHandler(this.butdel_Click);
			// 
			// butmodify
			// 
			this.butmodify.BackColor = System.Drawing.SystemColors.Control;
			this.butmodify.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.butmodify.Location = new System.Drawing.Point(104, 128);
			this.butmodify.Name = "butmodify";
			this.butmodify.Size = new System.Drawing.Size(64, 23);
			this.butmodify.TabIndex = 1;
			this.butmodify.Text = "修改";
			this.butmodify.Click += new System.EventHandler(this.butmodify_Click);
			// 
			// butnewadd
			// 
			this.butnewadd.BackColor = System.Drawing.SystemColors.Control;
			this.butnewadd.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.butnewadd.Location = new System.Drawing.Point(32, 128);
			this.butnewadd.Name = "butnewadd";
			this.butnewadd.Size = new System.Drawing.Size(64, 23);
			this.butnewadd.TabIndex = 0;
			this.butnewadd.Text = "新增";
			this.butnewadd.Click += new System.EventHandler(this.butnewadd_Click);
			// 
			// dgDormitory
			// 
			this.dgDormitory.AlternatingBackColor = System.Drawing.Color.GhostWhite;
			this.dgDormitory.BackColor = System.Drawing.Color.GhostWhite;
			this.dgDormitory.BackgroundColor = System.Drawing.Color.GhostWhite;
			this.dgDormitory.CaptionBackColor = System.Drawing.Color.WhiteSmoke;
			this.dgDormitory.CaptionForeColor = System.Drawing.Color.Black;
			this.dgDormitory.DataMember = "";
			this.dgDormitory.FlatMode = false;
			this.dgDormitory.Font = new System.Drawing.Font("Tahoma", 8F);
			this.dgDormitory.ForeColor = System.Drawing.Color.MidnightBlue;
			this.dgDormitory.GridLineColor = System.Drawing.Color.RoyalBlue;
			this.dgDormitory.HeaderBackColor = System.Drawing.Color.MidnightBlue;
			this.dgDormitory.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.dgDormitory.HeaderForeColor = System.Drawing.Color.Lavender;
			this.dgDormitory.LinkColor = System.Drawing.Color.Teal;
			this.dgDormitory.Location = new System.Drawing.Point(8, 160);
			this.dgDormitory.Name = "dgDormitory";
			this.dgDormitory.ParentRowsBackColor = System.Drawing.Color.Lavender;
			this.dgDormitory.ParentRowsForeColor = System.Drawing.Color.MidnightBlue;
			this.dgDormitory.ReadOnly = true;
			this.dgDormitory.SelectionBackColor = System.Drawing.Color.Teal;
			this.dgDormitory.SelectionForeColor = System.Drawing.Color.PaleGreen;
			this.dgDormitory.Size = new System.Drawing.Size(488, 200);
			this.dgDormitory.TabIndex = 27;
			// 
			// grbInfo
			// 
			this.grbInfo.Controls.Add(this.txtdormitoryaddress);
			this.grbInfo.Controls.Add(this.label4);
			this.grbInfo.Controls.Add(this.txtdescription);
			this.grbInfo.Controls.Add(this.txtTelePhone);
			this.grbInfo.Controls.Add(this.txtDormitoryName);
			this.grbInfo.Controls.Add(this.label3);
			this.grbInfo.Controls.Add(this.label2);
			this.grbInfo.Controls.Add(this.label1);
			this.grbInfo.Location = new System.Drawing.Point(8, 0);
			this.grbInfo.Name = "grbInfo";
			this.grbInfo.Size = new System.Drawing.Size(488, 120);
			this.grbInfo.TabIndex = 28;
			this.grbInfo.TabStop = false;
			// 
			// txtdormitoryaddress
			// 
			this.txtdormitoryaddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtdormitoryaddress.Location = new System.Drawing.Point(80, 54);
			this.txtdormitoryaddress.MaxLength = 40;
			this.txtdormitoryaddress.Name = "txtdormitoryaddress";
			this.txtdormitoryaddress.Size = new System.Drawing.Size(392, 21);
			this.txtdormitoryaddress.TabIndex = 2;
			this.txtdormitoryaddress.Text = "";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(20, 56);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(66, 17);
			this.label4.TabIndex = 9;
			this.label4.Text = "宿舍地址：";
			// 
			// txtdescription
			// 
			this.txtdescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtdescription.Location = new System.Drawing.Point(80, 86);
			this.txtdescription.MaxLength = 240;
			this.txtdescription.Name = "txtdescription";
			this.txtdescription.Size = new System.Drawing.Size(392, 21);
			this.txtdescription.TabIndex = 3;
			this.txtdescription.Text = "";
			// 
			// txtTelePhone
			// 
			this.txtTelePhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTelePhone.Location = new System.Drawing.Point(328, 22);
			this.txtTelePhone.Name = "txtTelePhone";
			this.txtTelePhone.Size = new System.Drawing.Size(144, 21);
			this.txtTelePhone.TabIndex = 1;
			this.txtTelePhone.Text = "";
			// 
			// txtDormitoryName
			// 
			this.txtDormitoryName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDormitoryName.Location = new System.Drawing.Point(80, 22);
			this.txtDormitoryName.Name = "txtDormitoryName";
			this.txtDormitoryName.Size = new System.Drawing.Size(144, 21);
			this.txtDormitoryName.TabIndex = 0;
			this.txtDormitoryName.Text = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(20, 88);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(66, 17);
			this.label3.TabIndex = 8;
			this.label3.Text = "描    述：";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(264, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(66, 17);
			this.label2.TabIndex = 7;
			this.label2.Text = "联系电话：";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(20, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 17);
			this.label1.TabIndex = 6;
			this.label1.Text = "宿舍名称：";
			// 
			// DormitoryConfigForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(506, 367);
			this.Controls.Add(this.grbInfo);
			this.Controls.Add(this.dgDormitory);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butEixt);
			this.Controls.Add(this.butSave);
			this.Controls.Add(this.butdel);
			this.Controls.Add(this.butmodify);
			this.Controls.Add(this.butnewadd);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DormitoryConfigForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "宿舍资料配置";
			this.Load += new System.EventHandler(this.DormitoryConfigForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgDormitory)).EndInit();
			this.grbInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region 方法
		/// <summary>
		/// In edit mode only save, cancel and the input group are usable, and the grid is disabled
		/// so the current position cannot move off the row being edited; browse mode is the
		/// reverse.
		/// </summary>
		private void UpdateButEnabled()
		{
			if(this.isEdit)
			{
				this.butnewadd.Enabled=false;
				this.butmodify.Enabled=false;
				this.butdel.Enabled = false;
				this.butSave.Enabled = true;
				this.butCancel.Enabled = true;
				this.grbInfo.Enabled=true;
				this.dgDormitory.Enabled = false;
			}
			else
			{
				this.butnewadd.Enabled=true;
				this.butmodify.Enabled=true;
				this.butdel.Enabled=true;
				this.butSave.Enabled=false;
				this.butCancel.Enabled = false;
				this.grbInfo.Enabled=false;
				this.dgDormitory.Enabled = true;
			}
		}
		
		/// <summary>
		/// 判断dataview数据条数，设置网格的只读属性
		/// </summary>
		private void CheckDataViewCount()
		{
			// The grid is editable only while the view is empty (Count 0 gives ReadOnly false, any
			// row gives true).
			if(this.dormitorydv.Count == 0)
			{
				this.dgDormitory.ReadOnly = false;
			}
			else
			{ 
				this.dgDormitory.ReadOnly = true; 
			}
		}

		/// <summary>
		/// 绑定网格
		/// </summary>
		private void BindingDgDeils()
		{
			this.dgDormitory.CaptionText="宿舍列表";
			/**捆绑网格**/
			if(this.dgDormitory.TableStyles.Count > 0)
			{}
			else
			{
				// The style is mapped to the view's table name so the grid uses it for
				// dormitorydv; the column styles looked up by name below must exist on this style.
				DataGridTableStyle Table_Style = new DataGridTableStyle();
				Table_Style.MappingName = this.dormitorydv.Table.TableName;
				this.dgDormitory.TableStyles.Add(Table_Style);
			}
			this.dgDormitory.TableStyles[0].AlternatingBackColor=Color.FromArgb(237,242,250);
			this.dgDormitory.TableStyles[0].BackColor=Color.GhostWhite;
			this.dgDormitory.TableStyles[0].ForeColor=Color.Black;
			this.dgDormitory.TableStyles[0].GridLineColor=Color.FromArgb(128,128,128);
			this.dgDormitory.TableStyles[0].HeaderBackColor=Color.FromArgb(241,242,240);
			this.dgDormitory.TableStyles[0].HeaderForeColor=Color.Black;
			this.dgDormitory.TableStyles[0].SelectionBackColor=Color.FromArgb(10,36,106);
			this.dgDormitory.TableStyles[0].SelectionForeColor=Color.GhostWhite;

			// Width 0 hides the id column; the id stays in each row for cancel, modify and delete
			// to read.
			this.dgDormitory.TableStyles[0].GridColumnStyles["dormitoryid"].Width=0;
			this.dgDormitory.TableStyles[0].GridColumnStyles["description"].NullText="";
			this.dgDormitory.TableStyles[0].GridColumnStyles["dormitoryname"].Width=100;
			this.dgDormitory.TableStyles[0].GridColumnStyles["dormitoryaddress"].Width=120;
			this.dgDormitory.TableStyles[0].GridColumnStyles["telephone"].Width=100;
			this.dgDormitory.TableStyles[0].GridColumnStyles["description"].Width=120;
		
			this.dgDormitory.TableStyles[0].GridColumnStyles["description"].NullText="";
			this.dgDormitory.TableStyles[0].GridColumnStyles["dormitoryname"].NullText="";
			this.dgDormitory.TableStyles[0].GridColumnStyles["dormitoryaddress"].NullText="";
			this.dgDormitory.TableStyles[0].GridColumnStyles["telephone"].NullText="";
			this.dgDormitory.TableStyles[0].GridColumnStyles["description"].NullText="";
		}

		private void Bindtext()
		{
			// Bindings go through the form's BindingContext, so the boxes follow the grid's
			// current position and typed text lands in that row; Load calls this once.
			this.txtDormitoryName.DataBindings.Add("Text",this.dormitorydv,"dormitoryname");
			this.txtTelePhone.DataBindings.Add("Text",this.dormitorydv,"telephone");
			this.txtdormitoryaddress.DataBindings.Add("Text",this.dormitorydv,"dormitoryaddress");
			this.txtdescription.DataBindings.Add("Text",this.dormitorydv,"description");
		}

		/// <summary>
		/// 检查文本框输入值
		/// </summary>
		/// <returns></returns>
		private bool TextCheck()
		{
			// Name and address must be non-blank after trimming; on failure a message is shown and
			// the empty box gets focus.
			if(this.txtDormitoryName.Text.Trim().Length == 0)
			{
				MessageBox.Show("宿舍名称不能为空,请确认!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				this.txtDormitoryName.Focus();
				return false;
			}
			else if(this.txtdormitoryaddress.Text.Trim().Length == 0)
			{
				MessageBox.Show("宿舍地址不能为空,请确认!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				this.txtdormitoryaddress.Focus();
				return false;
			}
			else
			{
				//保证能生成空行
				DataView dv;
				dv = this.dormitorydv;
				// Commits the bound text into the current row first, so the Select below sees the
				// typed values, including on a newly added row.
				this.BindingContext[dv].EndCurrentEdit();
                // Quotes are doubled for the filter syntax, e.g. a name O'Hara becomes 'O''Hara'.
                string where = "dormitoryname='" + this.txtDormitoryName.Text.Replace("'", "''") + 
				"' and dormitoryaddress= '" + this.txtdormitoryaddress.Text.Replace("'", "''") + "'";
				// The current row matches itself, so more than one match means another row has the
				// same name and address.
				if(dv.Table.Select(where).Length >  1)
				{
					MessageBox.Show("[地址："+this.txtdormitoryaddress.Text+" 名称:"+this.txtDormitoryName.Text+"] 已存在,请确认!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
					this.txtDormitoryName.Focus();
					// Clears both fields in the current row, which the bound boxes then show as
					// empty.
					dv[this.BindingContext[dv].Position]["dormitoryname"] = "";
					dv[this.BindingContext[dv].Position]["dormitoryaddress"] = "";
					return false;
				}
				return true;
			}
		}
		#endregion


		#region 事件
		/// <summary>
		/// 界面加载的时候
		/// </summary>
		private void DormitoryConfigForm_Load(object sender, System.EventArgs e)
		{
			// The grid is bound before BindingDgDeils because the table style maps to the view's
			// table; any exception is shown in a message box and leaves the form set up only up to
			// that step.
			try
			{
				//取得宿舍资料集
				this.dormitorydv = this.dormitoryBI.QueryByCondition(null);
				//取得房间资料集
				this.roomdv = this.roomBI.QueryByCondition(null);
				this.dgDormitory.DataSource = this.dormitorydv;
				this.BindingDgDeils();
				this.UpdateButEnabled();
				this.Bindtext();
				this.CheckDataViewCount();
				// With no rows there is nothing to select, so the grid stays off until a row is
				// added.
				if(this.dormitorydv != null && this.dormitorydv.Count == 0)
				{
					this.dgDormitory.Enabled = false;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// 退出界面
		/// </summary>
		private void butEixt_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// 新增
		/// </summary>
		private void butnewadd_Click(object sender, System.EventArgs e)
		{
			this.isEdit = true;
			this.UpdateButEnabled();
			if(this.iscancel)
			{
				this.CheckDataViewCount();
			}
			// Cleared before the blank row is added; butSave_Click later writes
			// dormitoryBI.DORMITORYID back into this row.
			this.dormitoryBI.DORMITORYID= "";
			this.dormitorydv.AddNew();
			// AddNew appends at the end, so with 3 rows Count becomes 4 and position 3 puts the
			// new row in the bound boxes.
			this.BindingContext[this.dormitorydv].Position = this.dormitorydv.Count -1 ;
			this.txtDormitoryName.Focus();
			this.dgDormitory.Enabled = false ;
			this.CheckDataViewCount();
		}

		/// <summary>
		/// 取消
		/// </summary>
		private void butCancel_Click(object sender, System.EventArgs e)
		{
			this.isEdit = false ;
			this.UpdateButEnabled();
			// A row with an empty id was added but never saved, so it is removed; a saved row gets
			// its values from its last AcceptChanges.
			string dormitoryid = this.dormitorydv[this.BindingContext[this.dormitorydv].Position]["dormitoryid"].ToString();
			if(dormitoryid.Length == 0)
			{
				this.dormitorydv[this.BindingContext[this.dormitorydv].Position].Delete();
			}
			else
			{
				this.dormitorydv[this.BindingContext[this.dormitorydv].Position].Row.RejectChanges();
			}
			if(this.dormitorydv.Count == 0)
			{
				this.iscancel = true ;
			}
		}

		/// <summary>
		/// 修改
		/// </summary>
		private void butmodify_Click(object sender, System.EventArgs e)
		{
			// Does nothing on an empty view; otherwise the current row's id is handed to
			// dormitoryBI before any save.
			if(this.dormitorydv.Count > 0)
			{
				this.isEdit = true ;
				this.UpdateButEnabled();
				this.dgDormitory.Enabled = false ;
				this.dormitoryBI.DORMITORYID=this.dormitorydv[this.BindingContext[this.dormitorydv].Position]["dormitoryid"].ToString();
				this.txtDormitoryName.Focus();
			}
		}

		/// <summary>
		/// 删除
		/// </summary>
		private void butdel_Click(object sender, System.EventArgs e)
		{
			if(this.dormitorydv.Count > 0)
			{
                // The current dormitory's id filters the room table; only with no matching room is
                // Delete called, and the local row goes only when Delete returns true.
                string where = "dormitoryid='" + this.dormitorydv[this.BindingContext[this.dormitorydv].Position]["dormitoryid"].ToString() + "'";
				if(this.roomdv.Table.Select(where).Length == 0)
				{
					this.dormitoryBI.DORMITORYID= this.dormitorydv[this.BindingContext[this.dormitorydv].Position]["dormitoryid"].ToString();
					if(this.dormitoryBI.Delete())
					{
						this.dormitorydv[this.BindingContext[this.dormitorydv].Position].Delete();
					}
					if(this.dormitorydv.Count == 0)
					{
						this.iscancel = true ;
					}
				}
				else
				{
					// Names the dormitory that still has rooms and leaves it in place.
					MessageBox.Show(this.dormitorydv[this.BindingContext[this.dormitorydv].Position]["dormitoryname"].ToString()+"房间已经分配房间不能删除,确认!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
			}
		}
		/// <summary>
		/// 保存
		/// </summary>
		private void butSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(this.TextCheck())
				{
					// Values are read from the text boxes, not the row; if Update returns false
					// the form stays in edit mode with the row unchanged.
					this.dormitoryBI.DORMITORYNAME=this.txtDormitoryName.Text;
					this.dormitoryBI.TELEPHONE=this.txtTelePhone.Text;
					this.dormitoryBI.DORMITORYADDRESS=this.txtdormitoryaddress.Text;
					this.dormitoryBI.DESCRIPTION=this.txtdescription.Text;
					if(this.dormitoryBI.Update())
					{
						// Ends the pending binding edit before the id is written into the current
						// row.
						this.BindingContext[this.dormitorydv].EndCurrentEdit();
						MessageBox.Show("更新成功!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
						// Writes dormitoryBI's id into the row, which gives a newly added row its
						// id so a later cancel no longer deletes it.
						this.dormitorydv[this.BindingContext[this.dormitorydv].Position]["dormitoryid"]=this.dormitoryBI.DORMITORYID;
						this.isEdit = false; 
						UpdateButEnabled();
						this.dgDormitory.Enabled = true ;
						this.CheckDataViewCount();
						// Accepting last marks the saved values as original, so a later cancel's
						// RejectChanges returns to them.
						this.dormitorydv[this.BindingContext[this.dormitorydv].Position].Row.AcceptChanges();
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}
		/// <summary>
		/// 宿舍业务层代理
		/// </summary>
		private void dormitoryBI_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			// The error message is the text and OperateInfo the caption.
			MessageBox.Show(e.ErrMsg,e.OperateInfo,MessageBoxButtons.OK,MessageBoxIcon.Information);
		}
		/// <summary>
		/// 房间业务层代理
		/// </summary>
		private void roomBI_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg,e.OperateInfo,MessageBoxButtons.OK,MessageBoxIcon.Information);
		}

		#endregion
	}
}
