/*
 * Dialog that edits which roles may use one performance item. On load, the left grid is bound to
 * the role list and the right grid to the roles already linked to the item whose ID the caller set
 * through PEItemID. The arrow buttons insert or delete one role-item link through the role-item
 * business object, and on success reload the right grid from it. PEItemID should be set before the
 * form loads, because Load, add and remove all read it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace salaryui.performance
{
	/// <summary>
	/// 绩效配置的权限配置
	/// </summary>
	public class PEItemPrivilegeForm : System.Windows.Forms.Form
	{
		#region - from 自动生成的 -
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private rennenex.windows.ui.rennenexDataGrid dgAllRole;
		private rennenex.windows.ui.rennenexDataGrid dgSelectedRole;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Button btnClose;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		/// <summary>
		/// Stays null until PEItemID is set; the queries, the insert and the delete condition all
		/// use it.
		/// </summary>
		private string _peitemid =null; //绩效指标ID
		private rennenex.business.bi.RoleBI _rolebi =rennenex.business.ABusinessFactory.BusinessFactory.CreateRoleBI();
		/// <summary>
		/// One shared instance; its ROLEID and PEITEMID are overwritten on each add before Insert
		/// runs.
		/// </summary>
		private salary.business.bi.Role_peitemBI _rolepeitembi =salary.business.ABOFactory.BOFactory.GetRole_peitemBI();
		
		public PEItemPrivilegeForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			this.dgAllRole = new rennenex.windows.ui.rennenexDataGrid();
			this.dgSelectedRole = new rennenex.windows.ui.rennenexDataGrid();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgAllRole)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgSelectedRole)).BeginInit();
			this.SuspendLayout();
			// 
			// dgAllRole
			// 
			this.dgAllRole.AlternatingBackColor = System.Drawing.Color.GhostWhite;
			this.dgAllRole.BackColor = System.Drawing.Color.GhostWhite;
			this.dgAllRole.BackgroundColor = System.Drawing.Color.GhostWhite;
			this.dgAllRole.CaptionBackColor = System.Drawing.Color.WhiteSmoke;
			this.dgAllRole.CaptionForeColor = System.Drawing.Color.Black;
			this.dgAllRole.DataMember = "";
			this.dgAllRole.FlatMode = false;
			this.dgAllRole.Font = new System.Drawing.Font("Tahoma", 8F);
			this.dgAllRole.ForeColor = System.Drawing.Color.MidnightBlue;
			this.dgAllRole.GridLineColor = System.Drawing.Color.RoyalBlue;
			this.dgAllRole.HeaderBackColor = System.Drawing.Color.MidnightBlue;
			this.dgAllRole.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.dgAllRole.HeaderForeColor = System.Drawing.Color.Lavender;
			this.dgAllRole.LinkColor = System.Drawing.Color.Teal;
			this.dgAllRole.Location = new System.Drawing.Point(8, 40);
			this.dgAllRole.Name = "dgAllRole";
			this.dgAllRole.ReadOnly = true;
			this.dgAllRole.ReportTitle = "";
			this.dgAllRole.RowHeaderColor = System.Drawing.Color.Black;
			this.dgAllRole.RowHeaderColumnIndex = -1;
			this.dgAllRole.Size = new System.Drawing.Size(184, 248);
			this.dgAllRole.TabIndex = 2;
			this.dgAllRole.TableStyle = null;
			this.dgAllRole.UseToolTip = false;
			// 
			// dgSelectedRole
			// 
			this.dgSelectedRole.AlternatingBackColor = System.Drawing.Color.GhostWhite;
			this.dgSelectedRole.BackColor = System.Drawing.Color.GhostWhite;
			this.dgSelectedRole.BackgroundColor = System.Drawing.Color.GhostWhite;
			this.dgSelectedRole.CaptionBackColor = System.Drawing.Color.WhiteSmoke;
			this.dgSelectedRole.CaptionForeColor = System.Drawing.Color.Black;
			this.dgSelectedRole.DataMember = "";
			this.dgSelectedRole.FlatMode = false;
			this.dgSelectedRole.Font = new System.Drawing.Font("Tahoma", 8F);
			this.dgSelectedRole.ForeColor = System.Drawing.Color.MidnightBlue;
			this.dgSelectedRole.GridLineColor = System.Drawing.Color.RoyalBlue;
			this.dgSelectedRole.HeaderBackColor = System.Drawing.Color.MidnightBlue;
			this.dgSelectedRole.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.dgSelectedRole.HeaderForeColor = System.Drawing.Color.Lavender;
			this.dgSelectedRole.LinkColor = System.Drawing.Color.Teal;
			this.dgSelectedRole.Location = new System.Drawing.Point(256, 40);
			this.dgSelectedRole.Name = "dgSelectedRole";
			this.dgSelectedRole.ReadOnly = true;
			this.dgSelectedRole.ReportTitle = "";
			this.dgSelectedRole.RowHeaderColor = System.Drawing.Color.Black;
			this.dgSelectedRole.RowHeaderColumnIndex = -1;
			this.dgSelectedRole.Size = new System.Drawing.Size(192, 248);
			this.dgSelectedRole.TabIndex = 3;
			this.dgSelectedRole.TableStyle = null;
			this.dgSelectedRole.UseToolTip = false;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(256, 16);
			this.label2.Name = "label2";
			this.label2.TabIndex = 4;
			this.label2.Text = "已选角色：";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 16);
			this.label3.Name = "label3";
			this.label3.TabIndex = 5;
			this.label3.Text = "所有角色：";
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(208, 88);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(32, 23);
			this.btnAdd.TabIndex = 6;
			this.btnAdd.Text = "->";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Location = new System.Drawing.Point(208, 128);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(32, 23);
			this.btnRemove.TabIndex = 7;
			this.btnRemove.Text = "<-";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(368, 304);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 8;
			this.btnClose.Text = "关闭";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// PEItemPrivilegeForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(456, 341);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.dgSelectedRole);
			this.Controls.Add(this.dgAllRole);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PEItemPrivilegeForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "权限配置";
			this.Load += new System.EventHandler(this.PEItemPrivilegeForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgAllRole)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgSelectedRole)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region - Properties -
		/// <summary>
		/// 指标编号
		/// </summary>
		public string PEItemID
		{
			get{return _peitemid;}
			set{_peitemid=value;}
		}
		#endregion
		
		#region - Events -
		private void PEItemPrivilegeForm_Load(object sender, System.EventArgs e)
		{
			
			dgAllRole.DataSource = _rolebi.QueryByCondition(null);
			dgSelectedRole.DataSource = _rolepeitembi.GetRolesByPEItemId(_peitemid); //得到有权限的ROLE
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			DataView dataview =(DataView)dgAllRole.DataSource;

			// A CurrentRowIndex of -1 means no row is current, so return before indexing the grid.
			if (dgAllRole.CurrentRowIndex<0) return;
			// Column 0 is treated as the role ID, and the duplicate check below compares it with
			// column 0 of the right grid.
			string thisroleid = dgAllRole[dgAllRole.CurrentRowIndex, 0].ToString();  //获取所选择行的第 0 列的值
			//设置所添加的项目角色
			if (thisroleid.Length == 0) return;
			DataView userview =(DataView)dgSelectedRole.DataSource;
			// Without a bound DataView nothing is inserted. The casts inside require the factory
			// to return DefaultRole_peitemBI, otherwise they throw InvalidCastException.
			if (userview!=null)
			{
				// For example, if roles "1" and "3" are listed and "3" is chosen, the message is
				// shown and no insert is made.
				for (int i = 0; i < userview.Count; i++)
				{
					//得到列的值
					if (userview[i][0].ToString().Equals(thisroleid))
					{
						MessageBox.Show("此角色已经拥有操作权限!");return;
					}
				}
				((salary.business.bi.DefaultRole_peitemBI)_rolepeitembi).ROLEID = thisroleid; //设置角色
				((salary.business.bi.DefaultRole_peitemBI)_rolepeitembi).PEITEMID =_peitemid;  //设置配置ID

				//Insert更新数据库
				if (_rolepeitembi.Insert()) 
				{
					//再次获取数据
					dgSelectedRole.DataSource = _rolepeitembi.GetRolesByPEItemId(_peitemid);
				}
			}
		}

		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			if (dgSelectedRole.CurrentRowIndex<0) return;
			string thisroleid = dgSelectedRole[dgSelectedRole.CurrentRowIndex, 0].ToString(); //获取所选择行的第 0 列的值
			//踢出项目角色
			if (thisroleid.Length == 0) return;
			// Values are spliced in with Replace and single quotes are doubled, so role ID a'b
			// becomes 'a''b'.
			string wherecause = "{0}='{1}' and {2}='{3}'";
			wherecause = wherecause.Replace("{0}","roleid");
			wherecause = wherecause.Replace("{1}",thisroleid.Replace("'", "''"));
			wherecause = wherecause.Replace("{2}","peitemid");
			// A null item ID makes Replace remove "{3}", which leaves peitemid=''.
			wherecause = wherecause.Replace("{3}",_peitemid == null ? null : _peitemid.Replace("'", "''"));

			// The right grid is reloaded only on success; otherwise it keeps its old rows.
			if (_rolepeitembi.DeleteByCondition(wherecause))
			{
				//再次获取数据
				dgSelectedRole.DataSource = _rolepeitembi.GetRolesByPEItemId(_peitemid);  
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		#endregion
	}
}
