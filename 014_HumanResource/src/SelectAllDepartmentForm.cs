/*
 * Lets the user pick one department from a checkbox tree and exposes the choice through DeptName,
 * DeptID and IsSelected after the dialog closes. Load clears these values, so they are meaningful
 * only after the dialog has been shown and closed. Pressing OK with a node selected, or
 * double-clicking a node, ticks that node, copies its text and id value, sets IsSelected and
 * closes the dialog. Cancel sets DeptID to null instead. QueryString is read straight from the
 * tree.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using rennenex.util;
using rennenex.business;
using System.Data.SqlClient;
using humanresource.image;

namespace HumanResource
{
	/// <summary>
	/// SelectAllDepartmentForm 的摘要说明。
	/// </summary>
	public class SelectAllDepartmentForm : System.Windows.Forms.Form
	{
		private HumanResource.common.PrivilegeDeptTreeView tvDept;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;

		private string deparmentName = "";
		private string departmentId = "";
		private bool selected = false;
		public SelectAllDepartmentForm()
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
			this.components = new System.ComponentModel.Container();
			this.tvDept = new HumanResource.common.PrivilegeDeptTreeView(this.components);
			this.button1 = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// tvDept
			// 
			this.tvDept.AccessFieldName = null;
			this.tvDept.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tvDept.CheckBoxes = true;
			this.tvDept.DataSource = null;
			this.tvDept.HasSetRootID = false;
			this.tvDept.HideSelection = false;
			this.tvDept.IDFieldName = "deptid";
			this.tvDept.IsChecking = false;
			this.tvDept.IsInitializing = false;
			this.tvDept.Location = new System.Drawing.Point(16, 16);
			this.tvDept.Name = "tvDept";
			this.tvDept.OrderFieldName = "ordernumber";
			this.tvDept.ParentFieldName = "parentdeptid";
			this.tvDept.RoleID = null;
			this.tvDept.RootID = null;
			this.tvDept.RootImageIndex = 0;
			this.tvDept.SelectedID = null;
			this.tvDept.SelectedImageIndex = 2;
			this.tvDept.SelectedText = null;
			this.tvDept.SingleChecked = false;
			this.tvDept.Size = new System.Drawing.Size(288, 280);
			this.tvDept.TabIndex = 0;
			this.tvDept.TextFieldName = "deptname";
			this.tvDept.UncheckedAccessType = null;
			this.tvDept.UserID = null;
			this.tvDept.DoubleClick += new System.EventHandler(this.tvDept_DoubleClick);
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.SystemColors.Control;
			this.button1.Location = new System.Drawing.Point(144, 304);
			this.button1.Name = "button1";
			this.button1.TabIndex = 1;
			this.button1.Text = "确定";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(224, 304);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "取消";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// SelectAllDepartmentForm
			// 
			this.AcceptButton = this.button1;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(322, 336);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btnCancel,
																		  this.button1,
																		  this.tvDept});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectAllDepartmentForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "部门选择";
			this.Load += new System.EventHandler(this.SelectAllDepartmentForm_Load);
			this.ResumeLayout(false);

		}
		#endregion
		public string DeptName
		{
			get
			{
				return deparmentName;
			}
			set
			{
				deparmentName = value;
			}
		}
		public string DeptID
		{
			get
			{
				return departmentId;
			}
			set
			{
				departmentId = value;
			}
		}
		public bool IsSelected
		{
			get
			{
				return selected;
			}
			set
			{
				selected = value;
			}
		}

		public string QueryString
		{
			get
			{
				return tvDept.QueryString;
			}
		}

        private void SelectDept()
        {
            try
            {
                if (tvDept.SelectedNode != null)
                {
                    tvDept.SelectedNode.Checked = true;
                    deparmentName = tvDept.SelectedNode.Text;
                    // Assumes every tree node is a DBTreeNode; if the cast throws, the catch shows
                    // the message and the dialog stays open.
                    rennenex.windows.ui.DBTreeNode node = (rennenex.windows.ui.DBTreeNode)tvDept.SelectedNode;
                    departmentId = node.IDValue;
                    selected = true;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
		/// <summary>
		/// Clears any result left from an earlier showing, so a reused instance does not report an
		/// old pick.
		/// </summary>
		private void SelectAllDepartmentForm_Load(object sender, System.EventArgs e)
		{
			deparmentName = "";
			departmentId = "";
			selected = false;
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// With no node selected nothing is recorded and the dialog stays open.
			if(tvDept.SelectedNode == null)
			{
				MessageBox.Show("请选择一个部门","选择部门",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			else
			{
				SelectDept();
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// DeptID becomes null only on this path; closing the window any other way leaves it as
			// the empty string set by Load.
			departmentId = null;
			this.Close();
		}

		private void tvDept_DoubleClick(object sender, System.EventArgs e)
		{
            try
            {
                SelectDept();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
		}
	}
}
