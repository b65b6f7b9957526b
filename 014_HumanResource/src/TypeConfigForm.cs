/*
 * Edits the type records that belong to one kind, which is picked either by setting KindName or by
 * selecting a node in the tree built from KindNames. LoadTypeCofing fetches that kind's types into
 * typeDv and binds the view to both the grid and the text boxes, so they share one position
 * through the form's BindingContext. The isEdit flag and UpdateButEnabled switch the form between
 * browsing and editing. Save and delete then pass the current row to typeBI. With IsChoose set, a
 * grid click records the row's id and name for TypeID/TypeName and closes the form; TypeConfig
 * hands out one shared instance.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using rennenex.business.common;
using static humanresource.business.ABusinessFactory;
using rennenex.business;
using rennenex.business.bi;
using rennenex.windows.ui;

namespace HumanResource
{
	public class TypeConfigForm : System.Windows.Forms.Form
	{
		private DataView typeDv;
		private DataView kindDv;

		private TypeBI typeBI = BusinessFactory.TypeBI;
		private KindBI kindBI = BusinessFactory.KindBI;
		private bool isEdit = false;
		private bool isChoose = false;
		/// <summary>
		/// Labels for the tree nodes, supplied through KindNames.
		/// </summary>
		private string[] kindNames;
		/// <summary>
		/// Filled only by a grid click in choose mode and read back through TypeName/TypeID.
		/// </summary>
		private string Ttypename ="";
		private string Ttypeid="";
		/// <summary>
		/// The current kind's name (Tkindname) and id (tkinid); LoadTypeCofing derives whichever of
		/// the two is missing from the other.
		/// </summary>
		private string Tkindname="";
		private string tkinid="";
		/// <summary>
		/// Set when a delete or cancel leaves typeDv empty; butnewadd then re-runs
		/// CheckDataViewCount before switching modes.
		/// </summary>
		private bool iscancel =false;		
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TreeView trvType;
		private System.Windows.Forms.GroupBox grbInfo;
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.TextBox txtTypeName;
		private System.Windows.Forms.TextBox txtTypeID;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private rennenexDataGrid dgTypeDetails;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butEixt;
		private System.Windows.Forms.Button butSave;
		private System.Windows.Forms.Button butdel;
		private System.Windows.Forms.Button butmodify;
		private System.Windows.Forms.Button butnewadd;
		private System.Windows.Forms.Panel panel2;
		private static TypeConfigForm typeconfigform;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public TypeConfigForm()
		{
			InitializeComponent();

			kindBI.IsShowChineseColumnName =false;
			// Business-layer errors from both objects surface as message boxes.
			kindBI.FireBusinessError +=new BusinessErrorEventHandler(kindBI_FireBusinessError);
			typeBI.FireBusinessError +=new BusinessErrorEventHandler(typeBI_FireBusinessError);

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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.trvType = new System.Windows.Forms.TreeView();
			this.grbInfo = new System.Windows.Forms.GroupBox();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.txtTypeName = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtTypeID = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.dgTypeDetails = new rennenex.windows.ui.rennenexDataGrid();
			this.butCancel = new System.Windows.Forms.Button();
			this.butEixt = new System.Windows.Forms.Button();
			this.butSave = new System.Windows.Forms.Button();
			this.butdel = new System.Windows.Forms.Button();
			this.butmodify = new System.Windows.Forms.Button();
			this.butnewadd = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.grbInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgTypeDetails)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.trvType);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(144, 463);
			this.panel1.TabIndex = 29;
			// 
			// trvType
			// 
			this.trvType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trvType.ImageIndex = -1;
			this.trvType.Location = new System.Drawing.Point(-32, 0);
			this.trvType.Name = "trvType";
			this.trvType.SelectedImageIndex = -1;
			this.trvType.Size = new System.Drawing.Size(152, 463);
			this.trvType.TabIndex = 1;
			this.trvType.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvType_AfterSelect);
			// 
			// grbInfo
			// 
			this.grbInfo.BackColor = System.Drawing.SystemColors.Control;
			this.grbInfo.Controls.Add(this.txtRemark);
			this.grbInfo.Controls.Add(this.txtTypeName);
			this.grbInfo.Controls.Add(this.label3);
			this.grbInfo.Controls.Add(this.label2);
			this.grbInfo.Controls.Add(this.txtTypeID);
			this.grbInfo.Controls.Add(this.label1);
			this.grbInfo.Location = new System.Drawing.Point(16, 8);
			this.grbInfo.Name = "grbInfo";
			this.grbInfo.Size = new System.Drawing.Size(442, 88);
			this.grbInfo.TabIndex = 36;
			this.grbInfo.TabStop = false;
			// 
			// txtRemark
			// 
			this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRemark.Location = new System.Drawing.Point(88, 53);
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.Size = new System.Drawing.Size(328, 21);
			this.txtRemark.TabIndex = 3;
			this.txtRemark.Text = "";
			// 
			// txtTypeName
			// 
			this.txtTypeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTypeName.Location = new System.Drawing.Point(88, 21);
			this.txtTypeName.Name = "txtTypeName";
			this.txtTypeName.Size = new System.Drawing.Size(208, 21);
			this.txtTypeName.TabIndex = 2;
			this.txtTypeName.Text = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(21, 53);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(42, 17);
			this.label3.TabIndex = 8;
			this.label3.Text = "备注：";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(21, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(66, 17);
			this.label2.TabIndex = 7;
			this.label2.Text = "类型名称：";
			// 
			// txtTypeID
			// 
			this.txtTypeID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTypeID.Location = new System.Drawing.Point(304, 21);
			this.txtTypeID.Name = "txtTypeID";
			this.txtTypeID.ReadOnly = true;
			this.txtTypeID.Size = new System.Drawing.Size(96, 21);
			this.txtTypeID.TabIndex = 1;
			this.txtTypeID.Text = "";
			this.txtTypeID.Visible = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(232, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 17);
			this.label1.TabIndex = 6;
			this.label1.Text = "类型编号：";
			this.label1.Visible = false;
			// 
			// dgTypeDetails
			// 
			this.dgTypeDetails.AlternatingBackColor = System.Drawing.Color.GhostWhite;
			this.dgTypeDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgTypeDetails.BackColor = System.Drawing.Color.GhostWhite;
			this.dgTypeDetails.BackgroundColor = System.Drawing.Color.GhostWhite;
			this.dgTypeDetails.CaptionBackColor = System.Drawing.Color.WhiteSmoke;
			this.dgTypeDetails.CaptionForeColor = System.Drawing.Color.Black;
			this.dgTypeDetails.DataMember = "";
			this.dgTypeDetails.FlatMode = false;
			this.dgTypeDetails.Font = new System.Drawing.Font("Tahoma", 8F);
			this.dgTypeDetails.ForeColor = System.Drawing.Color.MidnightBlue;
			this.dgTypeDetails.GridLineColor = System.Drawing.Color.RoyalBlue;
			this.dgTypeDetails.HeaderBackColor = System.Drawing.Color.MidnightBlue;
			this.dgTypeDetails.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.dgTypeDetails.HeaderForeColor = System.Drawing.Color.Lavender;
			this.dgTypeDetails.LinkColor = System.Drawing.Color.Teal;
			this.dgTypeDetails.Location = new System.Drawing.Point(8, 136);
			this.dgTypeDetails.Name = "dgTypeDetails";
			this.dgTypeDetails.ParentRowsBackColor = System.Drawing.Color.Lavender;
			this.dgTypeDetails.ParentRowsForeColor = System.Drawing.Color.MidnightBlue;
			this.dgTypeDetails.ReadOnly = true;
			this.dgTypeDetails.SelectionBackColor = System.Drawing.Color.Teal;
			this.dgTypeDetails.SelectionForeColor = System.Drawing.Color.PaleGreen;
			this.dgTypeDetails.Size = new System.Drawing.Size(458, 174);
			this.dgTypeDetails.TabIndex = 35;
			this.dgTypeDetails.Click += new System.EventHandler(this.dgTypeDetails_Click);
			// 
			// butCancel
			// 
			this.butCancel.BackColor = System.Drawing.SystemColors.Control;
			this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.butCancel.Location = new System.Drawing.Point(243, 104);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(64, 23);
			this.butCancel.TabIndex = 32;
			this.butCancel.Text = "取消";
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// butEixt
			// 
			this.butEixt.BackColor = System.Drawing.SystemColors.Control;
			this.butEixt.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.butEixt.Location = new System.Drawing.Point(373, 104);
			this.butEixt.Name = "butEixt";
			this.butEixt.Size = new System.Drawing.Size(64, 23);
			this.butEixt.TabIndex = 34;
			this.butEixt.Text = "退出";
			this.butEixt.Click += new System.EventHandler(this.butEixt_Click);
			// 
			// butSave
			// 
			this.butSave.BackColor = System.Drawing.SystemColors.Control;
			this.butSave.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.butSave.Location = new System.Drawing.Point(308, 104);
			this.butSave.Name = "butSave";
			this.butSave.Size = new System.Drawing.Size(64, 23);
			this.butSave.TabIndex = 33;
			this.butSave.Text = "保存";
			this.butSave.Click += new System.EventHandler(this.butSave_Click);
			// 
			// butdel
			// 
			this.butdel.BackColor = System.Drawing.SystemColors.Control;
			this.butdel.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.butdel.Location = new System.Drawing.Point(178, 104);
			this.butdel.Name = "butdel";
			this.butdel.Size = new System.Drawing.Size(64, 23);
			this.butdel.TabIndex = 31;
			this.butdel.Text = "删除";
			this.butdel.Click += new System.EventHandler(this.butdel_Click);
			// 
			// butmodify
			// 
			this.butmodify.BackColor = System.Drawing.SystemColors.Control;
			this.butmodify.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.butmodify.Location = new System.Drawing.Point(113, 104);
			this.butmodify.Name = "butmodify";
			this.butmodify.Size = new System.Drawing.Size(64, 23);
			this.butmodify.TabIndex = 30;
			this.butmodify.Text = "修改";
			this.butmodify.Click += new System.EventHandler(this.butmodify_Click);
			// 
			// butnewadd
			// 
			this.butnewadd.BackColor = System.Drawing.SystemColors.Control;
			this.butnewadd.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.butnewadd.Location = new System.Drawing.Point(48, 104);
			this.butnewadd.Name = "butnewadd";
			this.butnewadd.Size = new System.Drawing.Size(64, 23);
			this.butnewadd.TabIndex = 29;
			this.butnewadd.Text = "新增";
			this.butnewadd.Click += new System.EventHandler(this.butnewadd_Click);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.SystemColors.Control;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.grbInfo);
			this.panel2.Controls.Add(this.dgTypeDetails);
			this.panel2.Controls.Add(this.butCancel);
			this.panel2.Controls.Add(this.butEixt);
			this.panel2.Controls.Add(this.butSave);
			this.panel2.Controls.Add(this.butdel);
			this.panel2.Controls.Add(this.butmodify);
			this.panel2.Controls.Add(this.butnewadd);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(474, 319);
			this.panel2.TabIndex = 30;
			// 
			// TypeConfigForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(249)), ((System.Byte)(254)));
			this.ClientSize = new System.Drawing.Size(618, 319);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TypeConfigForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "配置";
			this.Load += new System.EventHandler(this.frmTypeCofingForm_Load);
			this.panel1.ResumeLayout(false);
			this.grbInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgTypeDetails)).EndInit();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// An empty view disables the grid; any rows re-enable it as read-only.
		/// </summary>
		private void CheckDataViewCount()
		{
			if(typeDv.Count==0)
			{
				dgTypeDetails.ReadOnly=false;
				dgTypeDetails.Enabled=false;
			}
			else 
			{
				dgTypeDetails.ReadOnly=true;
				dgTypeDetails.Enabled=true;
			}
		}
		/// <summary>
		/// Edit mode allows only save, cancel and the info fields, and locks the tree so a new
		/// selection cannot reload typeDv mid-edit.
		/// </summary>
		private void UpdateButEnabled()
		{
			if(isEdit)
			{
				butnewadd.Enabled =false;
				butmodify.Enabled =false;
				butdel.Enabled=false;
				butSave.Enabled =true;
				butCancel.Enabled =true;
				grbInfo.Enabled =true;
				trvType.Enabled=false;
			}
			else
			{			
				butnewadd.Enabled =true;
				butmodify.Enabled =true;
				butdel.Enabled =true;
				butSave.Enabled =false;
				butCancel.Enabled =false;
				grbInfo.Enabled =false;
				trvType.Enabled=true;
			}
		}
		private void BindingDgDeils()
		{
			
			dgTypeDetails.CaptionText =Tkindname+"配置";
			dgTypeDetails.DataSource =typeDv;	
		}
		/// <summary>
		/// Bindings are cleared first because adding a second Text binding to the same control
		/// throws; binding to typeDv makes the boxes track the grid's current row.
		/// </summary>
		private void Bindtext()
		{
			txtTypeID.DataBindings.Clear();
			txtTypeName.DataBindings.Clear();
			txtRemark.DataBindings.Clear();
			txtTypeID.DataBindings.Add("Text",typeDv,"typeid");
			txtTypeName.DataBindings.Add("Text",typeDv,"typename");
			txtRemark.DataBindings.Add("Text",typeDv,"description");

		}
		/// <summary>
		/// A kind name takes priority over a kind id; with neither, nothing is loaded.
		/// </summary>
		private void LoadTypeCofing()
		{
			try
			{				
				kindDv = kindBI.QueryByCondition(null);
				if(Tkindname !=null && Tkindname.Length >0)
				{
					typeDv = typeBI.QueryByKindName(this.KindName);
					// Single quotes are doubled for the filter expression, e.g. O'Neil becomes
					// 'O''Neil'.
					kindDv.RowFilter = "kindname = '"+Tkindname.Replace("'","''")+"'";
					if(kindDv.Count > 0)
						tkinid = kindDv[0]["kindid"].ToString();
					else
					{
						// An unknown kind name is inserted as a new kind with parent "0", and its
						// id is read back from kindBI after Update.
						kindBI.KINDID ="";
						kindBI.KINDNAME =Tkindname;
						kindBI.PARENTKINDID="0";
						kindBI.Update ();
						tkinid = kindBI.KINDID; 
					}
				}
				else if(tkinid != null && tkinid.Length > 0)
				{
					typeBI.KINDID=tkinid;
					typeDv =typeBI.TypeDataView;
					dgTypeDetails.DataSource =typeDv;
					// The id is placed unquoted, so the filter treats it as a number.
					kindDv.RowFilter = "kindid = "+tkinid;
					if(kindDv.Count > 0)
						Tkindname = kindDv[0]["kindname"].ToString();
				}
				else
					return;
				BindingDgDeils ();
				this.Text = Tkindname+"配置";
				isEdit = false;
				UpdateButEnabled ();
				Bindtext ();
				// An empty view leaves the boxes with no row to show, so they are cleared by hand.
				if(typeDv.Count==0)
				{
					this.txtTypeID.Text ="";
					this.txtRemark.Text ="";
					this.txtTypeName.Text="";
				}
				else
					panel2.Enabled =true;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"提示",MessageBoxButtons .OK  ,MessageBoxIcon.Information );
			}
		}
		private void LoadtrvType()
		{
			for(int i=0 ;i<kindNames .Length;i++)
			{
				trvType.Nodes .Add (kindNames[i]);
			}
			trvType.ExpandAll();
		}
		/// <summary>
		/// Setting this adds one tree node per name.
		/// </summary>
		public string[] KindNames
		{
			get { return this.kindNames;}
			set { 
				this.kindNames = value;
				LoadtrvType();
			}
		}
		public bool IsChoose
		{
			get { return this.isChoose;}
			set { 
				this.isChoose = value;
			}
		}
		/// <summary>
		/// Setting this reloads the form for that kind.
		/// </summary>
		public string KindName
		{
			get{ return Tkindname;}
			set
			{
				Tkindname =value;
				LoadTypeCofing();
			}
		}
		public string TypeName
		{
			get{ return Ttypename;}
		}
		public string TypeID
		{
			get{ return Ttypeid;}
		}
		/// <summary>
		/// Recreates the form if it is null or disposed, restores it if minimized and activates it
		/// before returning it.
		/// </summary>
		public static TypeConfigForm TypeConfig
		{
			get
			{
				if(typeconfigform == null || typeconfigform.IsDisposed)
				{
					typeconfigform = new TypeConfigForm();
				}
				if(typeconfigform.WindowState == FormWindowState.Minimized)
					typeconfigform.WindowState = FormWindowState.Normal;
				typeconfigform.Activate();
				return typeconfigform;
			}
		}
		/// <summary>
		/// Without kind names the tree is hidden and the form narrowed to fit panel2. Without a
		/// kind, panel2 stays disabled until a tree selection enables it.
		/// </summary>
		private void frmTypeCofingForm_Load(object sender, System.EventArgs e)
		{
			if (kindNames == null || kindNames.Length == 0)
			{
				this.panel1.Visible = false;
				this.Width = 480;
			}

			if(Tkindname == null || Tkindname.Length == 0)
				panel2.Enabled=false;
		}
		private void kindBI_FireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg, e.OperateInfo, MessageBoxButtons.OK ,MessageBoxIcon.Information );

		}
		private void typeBI_FireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg, e.OperateInfo, MessageBoxButtons.OK ,MessageBoxIcon.Information );

		}
		private void butEixt_Click(object sender, System.EventArgs e)
		{
			this.Close ();
		}

		private void butSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(this.txtTypeName.Text.Trim().Length == 0)
				{
					MessageBox.Show("类型名称不能为空!","提示",MessageBoxButtons.OK ,MessageBoxIcon.Information);
					this.txtTypeName.Focus() ;
					return;
				}

				DataView dv = typeDv;
				// The name is written into the row and the edit ended so that Table.Select below
				// sees it.
				dv[this.BindingContext[dv].Position]["typename"] = this.txtTypeName.Text ;

				this.BindingContext[dv].EndCurrentEdit();

				// The edited row itself always matches, so more than one match means a duplicate:
				// with rows "A" and "B", renaming B to "A" gives 2 and is rejected.
				if(dv.Table.Select("typename='"+this.txtTypeName.Text.Replace("'","''")+"'").Length >1)
				{
					MessageBox.Show("类型名称["+ this.txtTypeName.Text +"]已存在,请确认!","提示",MessageBoxButtons.OK ,MessageBoxIcon.Information);
					this.txtTypeName.Focus() ;	
					dv[this.BindingContext[dv].Position]["typename"] = "";
					return;
				}
				
				typeBI.TYPENAME =txtTypeName.Text;
				typeBI.DESCRIPTION =txtRemark.Text;
				typeBI.KINDID =this.tkinid ;
                typeBI.PARENTTYPEID ="0";
				typeBI.Update();
				this.BindingContext[typeDv].EndCurrentEdit();
				MessageBox.Show("更新成功!","提示",MessageBoxButtons.OK ,MessageBoxIcon.Information);
				// The id from typeBI is stored in the row. AcceptChanges makes the saved values
				// the baseline, so a later cancel's RejectChanges keeps them.
				typeDv[this.BindingContext[typeDv].Position ]["typeid"] = typeBI.TYPEID ;
				isEdit = false;
				UpdateButEnabled();
				dgTypeDetails.Enabled=true;
				typeDv[this.BindingContext[typeDv].Position].Row .AcceptChanges();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"提示",MessageBoxButtons .OK  ,MessageBoxIcon.Information );
			}
			
		}

		/// <summary>
		/// Removes the current row's type through typeBI and then drops the row from the view.
		/// </summary>
		private void butdel_Click(object sender, System.EventArgs e)
		{
			if(typeDv.Count > 0)
			{
				typeBI.TYPEID = typeDv[this.BindingContext[typeDv].Position]["typeid"].ToString();
				typeBI.Delete();
				typeDv[this.BindingContext[typeDv].Position].Delete();
			}
			if(typeDv.Count==0)
				iscancel =true;
		}

		private void butmodify_Click(object sender, System.EventArgs e)
		{
			if(typeDv.Count > 0)
			{
				isEdit = true;
				UpdateButEnabled ();
				dgTypeDetails.Enabled=false;
				// Records which type the next save updates.
				typeBI.TYPEID = typeDv[this.BindingContext[typeDv].Position]["typeid"].ToString();
				txtTypeName.Focus ();
			}

		}

		private void butCancel_Click(object sender, System.EventArgs e)
		{
			this.isEdit = false;
			this.UpdateButEnabled ();
			string typeID = typeDv[this.BindingContext[typeDv].Position]["typeid"].ToString();
			// An empty typeid marks a row added by butnewadd and never saved, so it is deleted;
			// otherwise the row's edits are rolled back.
			if(typeID.Length ==0)
				typeDv[this.BindingContext[typeDv].Position ].Delete();
			else
				typeDv[this.BindingContext[typeDv].Position].Row.RejectChanges();
			if(typeDv.Count==0)
				iscancel =true;
			dgTypeDetails.Enabled=true;
		}

		private void butnewadd_Click(object sender, System.EventArgs e)
		{
			this.isEdit = true;
			if(iscancel)
				CheckDataViewCount ();
			this.UpdateButEnabled ();
			// Cleared so the save for this row starts without an id; the id is read from typeBI
			// after Update.
			typeBI.TYPEID ="";
			typeDv.AddNew ();
			// Moves the shared position to the new last row so the bound text boxes show it.
			this.BindingContext[typeDv].Position=typeDv.Count -1 ;
			this.txtTypeName.Focus () ;
			CheckDataViewCount ();
			dgTypeDetails.Enabled=false;
		}

		private void dgTypeDetails_Click(object sender, System.EventArgs e)
		{
			// Only in choose mode and with a current row does a click pick the type and close the
			// form.
			if(isChoose && this.BindingContext[typeDv].Position >= 0)
			{
				this.Ttypeid = typeDv[this.BindingContext[typeDv].Position]["typeid"].ToString();
				this.Ttypename = typeDv[this.BindingContext[typeDv].Position]["typename"].ToString();
				this.Close ();
			}
		}

		private void trvType_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			try
			{
				// Assigning KindName reloads the selected kind's types.
				this.KindName = this.trvType.SelectedNode.Text;
				this.panel2.Enabled =true;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"提示",MessageBoxButtons .OK  ,MessageBoxIcon.Information );
			}
		}
	}
}
