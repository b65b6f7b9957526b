/*
 * A Windows Forms user control for choosing one employee, either by typing a number or name or by
 * picking from a selection dialog. It keeps the chosen employee's id next to the two text boxes.
 * When focus leaves a non-blank box, the control counts matching employees within the departments
 * the logged-in user may browse, skipping one fixed status value but keeping rows with a null
 * status. Exactly one match fills both boxes at once. Zero or several matches open the dialog
 * instead. Every successful pick raises FireSelectedEmployeeChanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using rennenex.business;
using rennenex.util.system;
using rennenex.util.sundry;
using rennenex.util.exceptions;
using humanresource.business.bi;
using humanresource.business;
using static humanresource.business.ABusinessFactory;

namespace HumanResource.common
{
	/// <summary>
	/// SelectEmployeeUC 的摘要说明。
	/// </summary>
	public class SelectEmployeeUC : System.Windows.Forms.UserControl
	{  
		public event EventHandler FireSelectedEmployeeChanged;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtEmployeeName;
		private System.Windows.Forms.TextBox txtEmployeeNO;
		private System.Windows.Forms.Button btnSelectEmployee;
		private System.Windows.Forms.Label label5;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Shared business object used for lookups. A confirmed dialog selection replaces it with
		/// the dialog's own object.
		/// </summary>
		private EmployeeBI _employeebi = BusinessFactory.EmployeeBI;
		private PrivilegeBI _privilegebi = BusinessFactory.CreatePrivilegeBI();
		private string _employeeid = null;
		/// <summary>
		/// Department filter for the current user, set in Load. When non-empty it is placed before
		/// the query with " and ".
		/// </summary>
		private string _deptquerystring = null;

		/// <summary>
		/// Set by a Leave handler when several rows matched, so the click handler narrows the
		/// dialog with a LIKE filter. Both flags are cleared after every click.
		/// </summary>
		private bool _bleaveemployeeno = false;
		private bool _bleaveemployeename = false;

		public SelectEmployeeUC()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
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

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SelectEmployeeUC));
			this.label4 = new System.Windows.Forms.Label();
			this.txtEmployeeName = new System.Windows.Forms.TextBox();
			this.txtEmployeeNO = new System.Windows.Forms.TextBox();
			this.btnSelectEmployee = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(42, 17);
			this.label4.TabIndex = 57;
			this.label4.Text = "工号：";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtEmployeeName
			// 
			this.txtEmployeeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeName.Location = new System.Drawing.Point(224, 0);
			this.txtEmployeeName.Name = "txtEmployeeName";
			this.txtEmployeeName.Size = new System.Drawing.Size(96, 21);
			this.txtEmployeeName.TabIndex = 1;
			this.txtEmployeeName.Text = "";
			this.txtEmployeeName.Leave += new System.EventHandler(this.txtEmployeeName_Leave);
			// 
			// txtEmployeeNO
			// 
			this.txtEmployeeNO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeNO.Location = new System.Drawing.Point(56, 0);
			this.txtEmployeeNO.Name = "txtEmployeeNO";
			this.txtEmployeeNO.Size = new System.Drawing.Size(64, 21);
			this.txtEmployeeNO.TabIndex = 0;
			this.txtEmployeeNO.Text = "";
			this.txtEmployeeNO.Leave += new System.EventHandler(this.txtEmployeeNO_Leave);
			// 
			// btnSelectEmployee
			// 
			this.btnSelectEmployee.BackColor = System.Drawing.SystemColors.Control;
			this.btnSelectEmployee.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectEmployee.Image")));
			this.btnSelectEmployee.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelectEmployee.Location = new System.Drawing.Point(120, 0);
			this.btnSelectEmployee.Name = "btnSelectEmployee";
			this.btnSelectEmployee.Size = new System.Drawing.Size(24, 22);
			this.btnSelectEmployee.TabIndex = 59;
			this.btnSelectEmployee.TabStop = false;
			this.btnSelectEmployee.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSelectEmployee.Click += new System.EventHandler(this.btnSelectEmployee_Click);
			// 
			// label5
			// 
			this.label5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label5.Location = new System.Drawing.Point(152, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(72, 23);
			this.label5.TabIndex = 56;
			this.label5.Text = "员工姓名：";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SelectEmployeeUC
			// 
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtEmployeeName);
			this.Controls.Add(this.txtEmployeeNO);
			this.Controls.Add(this.btnSelectEmployee);
			this.Controls.Add(this.label5);
			this.Name = "SelectEmployeeUC";
			this.Size = new System.Drawing.Size(320, 24);
			this.Load += new System.EventHandler(this.SelectEmployeeUC_Load);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// The setter looks up a non-empty id and fills both boxes. If the lookup fails, the id
		/// becomes "" but the boxes keep their old text. A null or empty value is stored without
		/// any lookup.
		/// </summary>
		public string EmployeeID
		{
			get
			{
				return this._employeeid;
			}
			set
			{
				this._employeeid = value;
				if(null != this._employeeid && this._employeeid.Length != 0)
				{
					this._employeebi.IDValue = _employeeid;
					if(this._employeebi.Retrieve())
					{
						this.txtEmployeeNO.Text = this._employeebi.EMPLOYEENO;
						this.txtEmployeeName.Text = this._employeebi.EMPLOYEENAME;
					}
					else
					{
						this._employeeid = "";
					}
				}
			}
		}

		/// <summary>
		/// Reads the text box directly, so this can differ from EmployeeID until a Leave handler
		/// resolves the typed text.
		/// </summary>
		public string EmployeeNO
		{
			get
			{
				return this.txtEmployeeNO.Text;
			}
			set
			{
				this.txtEmployeeNO.Text = value;
			}
		}

		public string EmployeeName
		{
			get
			{
				return this.txtEmployeeName.Text;
			}
			set
			{
				this.txtEmployeeName.Text = value;
			}
		}
		private void btnSelectEmployee_Click(object sender, System.EventArgs e)
		{
			SelectEmployeeForm employeeselectorForm = new SelectEmployeeForm();
			if(this._bleaveemployeename)
			{
				employeeselectorForm.Condition = "employeename like '%"+this.txtEmployeeName.Text.Replace("'", "''")+"%'";
			}
			// This assignment overwrites the name filter if both flags are set.
			if(this._bleaveemployeeno)
			{
				employeeselectorForm.Condition = "employeeno like '%" + this.txtEmployeeNO.Text.Replace("'", "''") + "%'";
			}
			employeeselectorForm.ShowDialog();
			if(employeeselectorForm.IsUpdated)
			{
				// Adopting the dialog's business object means later Retrieve calls run on that
				// instance.
				this._employeebi = employeeselectorForm.EmployeeBI;
				_employeeid = _employeebi.EMPLOYEEID;
				this.txtEmployeeNO.Text = this._employeebi.EMPLOYEENO;
				this.txtEmployeeName.Text = this._employeebi.EMPLOYEENAME;
				FireSelectedEmployeeChanged.Invoke(this, null);
			}

			// Clearing the flags makes a later direct button click show the dialog unfiltered.
			this._bleaveemployeeno = false;
			this._bleaveemployeename = false;
		}

		private void txtEmployeeNO_Leave(object sender, System.EventArgs e)
		{
			if(this.txtEmployeeNO.Text.Trim().Length >0)
			{
				// 得到有权限浏览的部门范围
				string condition = "";
				if(this._deptquerystring != null && this._deptquerystring.Length > 0)
				{
					condition += this._deptquerystring + " and ";
				}
				// Quotes are doubled before the value goes into the SQL text, so typing O'Neil
				// gives employeeno='O''Neil'.
				condition += "employeeno='" + this.txtEmployeeNO.Text.Replace("'", "''") + "' and (status<>'离职' or status is null)";
				int rowCount = this._employeebi.GetCountByCondition(condition);
				// The rows are counted first, so the full query runs only for a unique match.
				if(rowCount == 1)
				{
					DataView dataView = this._employeebi.QueryByCondition(condition);
					if(dataView != null)
					{
						this._employeeid = dataView[0]["employeeid"].ToString();
						this.txtEmployeeNO.Text = dataView[0]["employeeno"].ToString();
						this.txtEmployeeName.Text = dataView[0]["employeename"].ToString();
						this.FireSelectedEmployeeChanged.Invoke(this,null);
						return;
					}
				}
				else
				{
					if(rowCount > 1)
					{
						this._bleaveemployeeno = true;
					}
					// If the dialog is cancelled, _employeeid keeps its previous value. The lookup
					// below then puts back the previously chosen employee's number and name over
					// the typed text.
					this.btnSelectEmployee_Click(null,null);
					if(this._employeeid != null && _employeeid.Length != 0)
					{
						this._employeebi.IDValue  =  _employeeid;
						if(this._employeebi.Retrieve())
						{
							this.txtEmployeeNO.Text = this._employeebi.EMPLOYEENO;
							this.txtEmployeeName.Text = this._employeebi.EMPLOYEENAME;
							return;
						}
					}
				}
			}
			// Reached for a blank box, a null query result or a failed lookup. Clearing all three
			// keeps the id and the boxes consistent.
			this._employeeid = "";
			this.txtEmployeeNO.Text = "";
			this.txtEmployeeName.Text = "";
		}

		private void SelectEmployeeUC_Load(object sender, System.EventArgs e)
		{
			// Subscribing this empty handler gives the direct Invoke calls a subscriber once the
			// control has loaded.
			this.FireSelectedEmployeeChanged += new EventHandler(this.SelectEmployeeUC_FireSelectedEmployeeChanged);
			// Depends on AppGlobalParams.loginBI being set before the control loads.
			this._deptquerystring = this._privilegebi.GetDeptConditionByUserID(AppGlobalParams.loginBI.Userid);
		}

		private void SelectEmployeeUC_FireSelectedEmployeeChanged(object sender, System.EventArgs e)
		{
		
		}

		private void txtEmployeeName_Leave(object sender, System.EventArgs e)
		{
			if(this.txtEmployeeName.Text.Trim().Length >0)
			{
				// 得到有权限浏览的部门范围
				string condition = "";
				if(this._deptquerystring != null && this._deptquerystring.Length > 0)
				{
					condition += this._deptquerystring + " and ";
				}
				// Works like the number handler but matches on the exact name. When several rows
				// match, the dialog gets a LIKE filter on the name.
				condition += "employeename='" + this.txtEmployeeName.Text.Replace("'", "''") + "' and (status<>'离职' or status is null)";
				int rowCount = this._employeebi.GetCountByCondition(condition);
				if(rowCount == 1)
				{
					DataView dataView = this._employeebi.QueryByCondition(condition);
					if(dataView != null)
					{
						this._employeeid = dataView[0]["employeeid"].ToString();
						this.txtEmployeeNO.Text = dataView[0]["employeeno"].ToString();
						this.txtEmployeeName.Text = dataView[0]["employeename"].ToString();
						this.FireSelectedEmployeeChanged.Invoke(this,null);
						return;
					}
				}
				else
				{
					if(rowCount > 1)
					{
						this._bleaveemployeename = true;
					}
					this.btnSelectEmployee_Click(null,null);
					if(this._employeeid != null && _employeeid.Length != 0)
					{
						this._employeebi.IDValue  =  _employeeid;
						if(this._employeebi.Retrieve())
						{
							this.txtEmployeeNO.Text = this._employeebi.EMPLOYEENO;
							this.txtEmployeeName.Text = this._employeebi.EMPLOYEENAME;
							return;
						}
					}
				}
			}
			this._employeeid = "";
			this.txtEmployeeNO.Text = "";
			this.txtEmployeeName.Text = "";
		}
	}
}
