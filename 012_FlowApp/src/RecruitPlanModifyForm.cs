/*
 * Edits one recruitment plan: its department, year and description, plus a grid of detail rows,
 * one per position. Set ApplyID before showing the form, and the Load handler retrieves that plan
 * into the controls. ApplyID reads and writes the plan object's IDValue directly. Choosing a
 * department replaces the grid rows with that department's positions and their current headcounts.
 * OK checks that a department is named, saves the plan, stamps its id onto every detail row and
 * saves the rows; the dialog closes with OK only if both saves succeed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using static humanresource.business.ABusinessFactory;
using static rennenex.business.ABusinessFactory;
using hr.business.bi;
using humanresource.business.bi;
using rennenex.business.bi;
using rennenex.business;
using HumanResource;

namespace FlowApp
{
	public class RecruitPlanModifyForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button butOK;
		private System.Windows.Forms.Button butCacenl;
		private System.Windows.Forms.TextBox txtDeptName;
		private System.Windows.Forms.Button btnNewSelect;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label2;
		private rennenex.windows.ui.rennenexDataGrid dgDetails;
		private System.Windows.Forms.TextBox txtRecruitDesc;
		private System.Windows.Forms.NumericUpDown nudYear;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;	

		/// <summary>
		/// The plan object holds the current record's fields and id; every method reads and writes
		/// it rather than keeping copies in the form.
		/// </summary>
		private hr.business.bi.RecruitPlanBI _recruitplanbi = humanresource.business.ABusinessFactory.BusinessFactory.CreateRecruitPlanBI();
		private hr.business.bi.RecruitPlanDetailBI _recruitplandetailbi = humanresource.business.ABusinessFactory.BusinessFactory.CreateRecruitPlanDetailBI();
		private  humanresource.business.bi.DeptPositionBI _deptpositionbi = humanresource.business.ABusinessFactory.BusinessFactory.DeptPositionBI;
		private rennenex.business.bi.DepartmentBI _deptbi = rennenex.business.ABusinessFactory.BusinessFactory.CreateDepartmentBI();

		public RecruitPlanModifyForm()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RecruitPlanModifyForm));
			this.label1 = new System.Windows.Forms.Label();
			this.txtDeptName = new System.Windows.Forms.TextBox();
			this.butOK = new System.Windows.Forms.Button();
			this.butCacenl = new System.Windows.Forms.Button();
			this.btnNewSelect = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.dgDetails = new rennenex.windows.ui.rennenexDataGrid();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtRecruitDesc = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.nudYear = new System.Windows.Forms.NumericUpDown();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgDetails)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudYear)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 17);
			this.label1.TabIndex = 0;
			this.label1.Text = "部    门";
			// 
			// txtDeptName
			// 
			this.txtDeptName.Location = new System.Drawing.Point(72, 16);
			this.txtDeptName.Name = "txtDeptName";
			this.txtDeptName.ReadOnly = true;
			this.txtDeptName.Size = new System.Drawing.Size(200, 21);
			this.txtDeptName.TabIndex = 7;
			this.txtDeptName.Text = "";
			// 
			// butOK
			// 
			this.butOK.Location = new System.Drawing.Point(360, 320);
			this.butOK.Name = "butOK";
			this.butOK.TabIndex = 5;
			this.butOK.Text = "确定";
			this.butOK.Click += new System.EventHandler(this.butOK_Click);
			// 
			// butCacenl
			// 
			this.butCacenl.Location = new System.Drawing.Point(440, 320);
			this.butCacenl.Name = "butCacenl";
			this.butCacenl.TabIndex = 6;
			this.butCacenl.Text = "取消";
			this.butCacenl.Click += new System.EventHandler(this.butCacenl_Click);
			// 
			// btnNewSelect
			// 
			this.btnNewSelect.BackColor = System.Drawing.SystemColors.Control;
			this.btnNewSelect.Image = ((System.Drawing.Image)(resources.GetObject("btnNewSelect.Image")));
			this.btnNewSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNewSelect.Location = new System.Drawing.Point(272, 16);
			this.btnNewSelect.Name = "btnNewSelect";
			this.btnNewSelect.Size = new System.Drawing.Size(54, 22);
			this.btnNewSelect.TabIndex = 19;
			this.btnNewSelect.Text = "选择";
			this.btnNewSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnNewSelect.Click += new System.EventHandler(this.btnNewSelect_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.dgDetails);
			this.groupBox1.Location = new System.Drawing.Point(8, 48);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(520, 152);
			this.groupBox1.TabIndex = 21;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "申请栏";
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
			this.dgDetails.FlatMode = false;
			this.dgDetails.Font = new System.Drawing.Font("Tahoma", 8F);
			this.dgDetails.ForeColor = System.Drawing.Color.MidnightBlue;
			this.dgDetails.GridLineColor = System.Drawing.Color.RoyalBlue;
			this.dgDetails.HeaderBackColor = System.Drawing.Color.MidnightBlue;
			this.dgDetails.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.dgDetails.HeaderForeColor = System.Drawing.Color.Lavender;
			this.dgDetails.LinkColor = System.Drawing.Color.Teal;
			this.dgDetails.Location = new System.Drawing.Point(3, 17);
			this.dgDetails.Name = "dgDetails";
			this.dgDetails.ReportTitle = "";
			this.dgDetails.RowHeaderColor = System.Drawing.Color.Black;
			this.dgDetails.RowHeaderColumnIndex = -1;
			this.dgDetails.Size = new System.Drawing.Size(514, 132);
			this.dgDetails.TabIndex = 0;
			this.dgDetails.TableStyle = null;
			this.dgDetails.UseToolTip = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.txtRecruitDesc);
			this.groupBox2.Location = new System.Drawing.Point(8, 208);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(520, 100);
			this.groupBox2.TabIndex = 22;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "变化及人员储备说明";
			// 
			// txtRecruitDesc
			// 
			this.txtRecruitDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtRecruitDesc.Location = new System.Drawing.Point(3, 17);
			this.txtRecruitDesc.Multiline = true;
			this.txtRecruitDesc.Name = "txtRecruitDesc";
			this.txtRecruitDesc.Size = new System.Drawing.Size(514, 80);
			this.txtRecruitDesc.TabIndex = 0;
			this.txtRecruitDesc.Text = "";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(360, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 17);
			this.label2.TabIndex = 23;
			this.label2.Text = "年    度";
			// 
			// nudYear
			// 
			this.nudYear.Location = new System.Drawing.Point(432, 16);
			this.nudYear.Maximum = new System.Decimal(new int[] {
																	2030,
																	0,
																	0,
																	0});
			this.nudYear.Minimum = new System.Decimal(new int[] {
																	2000,
																	0,
																	0,
																	0});
			this.nudYear.Name = "nudYear";
			this.nudYear.Size = new System.Drawing.Size(88, 21);
			this.nudYear.TabIndex = 24;
			this.nudYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudYear.Value = new System.Decimal(new int[] {
																  2006,
																  0,
																  0,
																  0});
			// 
			// RecruitPlanModifyForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(538, 359);
			this.Controls.Add(this.nudYear);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtDeptName);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnNewSelect);
			this.Controls.Add(this.butCacenl);
			this.Controls.Add(this.butOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "RecruitPlanModifyForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "年度部门用人预计划申请单";
			this.Load += new System.EventHandler(this.RecruitPlanModifyForm_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgDetails)).EndInit();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudYear)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public string ApplyID
		{
			get
			{
				return _recruitplanbi.IDValue;
			}
			set
			{
				_recruitplanbi.IDValue= value ;
			}
		}


		private void RetrieveDetail()
		{
			if (_recruitplanbi.IDValue!=null && _recruitplanbi.IDValue.Length>0)
			{
				string condition = "recruitplanid="+ _recruitplanbi.IDValue   ;
				dgDetails.DataSource = _recruitplandetailbi.QueryByCondition(condition);
			}
			else
			{
				// The condition 1=2 never matches, so the query returns an empty view that still
				// has the detail table's columns for new rows.
				dgDetails.DataSource = _recruitplandetailbi.QueryByCondition("1=2"); 
			}
		}

		private void InitValues()
		{
			if (ApplyID!=null && ApplyID.Length>0)
			{
				// If Retrieve fails, the controls keep their designer defaults, such as the year
				// 2006.
				if(_recruitplanbi.Retrieve())
				{
					txtDeptName.Text =_deptbi.GetDeptNameByID(_recruitplanbi.DEPTID);
					txtRecruitDesc.Text = _recruitplanbi.RECRUITDESC;
					if (_recruitplanbi.RECRUITYEAR!=null && _recruitplanbi.RECRUITYEAR.Length>0)
					{
						// int.Parse throws on non-numeric text, and NumericUpDown throws for a
						// year outside 2000–2030; either exception escapes the Load handler.
						nudYear.Value  =int.Parse( _recruitplanbi.RECRUITYEAR );
					}
					string condition = "recruitplanid="+ _recruitplanbi.IDValue   ;
					System.Data.DataView dv = _recruitplandetailbi.QueryByCondition(condition);
					// With AllowNew false the grid offers no blank row to type into, so rows come
					// only from choosing a department.
					dv.AllowNew = false;
					dgDetails.DataSource = dv;
					// Any status other than the initial one disables OK, so a plan that has moved
					// on can be viewed here but not saved.
					if (_recruitplanbi.STATUS!="初始状态")
					{
						butOK.Enabled = false;
					}
				}
			}
		}

		private bool SaveValues()
		{
			_recruitplanbi.RECRUITDESC = txtRecruitDesc.Text;
			_recruitplanbi.RECRUITYEAR = nudYear.Value.ToString();
			// A new plan gets the initial status; an existing plan keeps the status it was loaded
			// with.
			if(_recruitplanbi.STATUS ==null || _recruitplanbi.STATUS.Length==0)
			{
				_recruitplanbi.STATUS = "初始状态";
			}            	
			if (_recruitplanbi.Update())
			{
				System.Data.DataView dv = (System.Data.DataView )dgDetails.DataSource ;
				for(int i = 0 ; i< dv.Count; i++)
				{
					// This runs after Update, so every row, old or new, takes the IDValue the plan
					// holds once it is saved.
					dv[i]["recruitplanid"] = _recruitplanbi.IDValue  ;
				}
				if(_recruitplandetailbi.UpdateRows(dv))
				{
					return true ;
				}
			}
            return false ;
		}

		private bool ValidateValues()
		{
			if (txtDeptName.Text.Length==0)
			{
				MessageBox.Show("请选择部门!","提示");
				return false;
			}
			return true;
		}

		#region 业务逻辑层出错,激发错误处理事件
		private void BI_FireBusinessError(object sender, BusinessErrorEventArgs e)
		{
			MessageBox.Show( e.ErrMsg, e.OperateInfo,  MessageBoxButtons.OK	,MessageBoxIcon.Asterisk);
		}
		#endregion

		private void RecruitPlanModifyForm_Load(object sender, System.EventArgs e)
		{
			// Business-layer errors from these two objects are shown as message boxes instead of
			// being raised to the caller.
			_deptpositionbi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(BI_FireBusinessError);
			_recruitplanbi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(BI_FireBusinessError);
			InitValues();
		}

		private void butCacenl_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void butOK_Click(object sender, System.EventArgs e)
		{
			// An exception from validation or from either save shows as a message box and leaves
			// the dialog open for another try.
			try
			{
				if (ValidateValues())
				{
					if (SaveValues())
					{
						DialogResult= DialogResult.OK;
						Close();
					}
				}			
			}
			catch (Exception ex)
			{
				MessageBox.Show( ex.Message, "提示",  MessageBoxButtons.OK	,MessageBoxIcon.Asterisk);
			}
		}		

		private void btnNewSelect_Click(object sender, System.EventArgs e)
		{
			HumanResource.SelectAllDepartmentForm frm = new HumanResource.SelectAllDepartmentForm();
			frm.ShowDialog();
			// If the picker closes without a selection, the department and the grid rows stay as
			// they were.
			if(frm.IsSelected)
			{
				_recruitplanbi.DEPTID = frm.DeptID;
				txtDeptName.Text = frm.DeptName;
				//查询出部门下的岗位
				System.Data.DataView dv = _deptpositionbi.QueryWithCountByDeptID(frm.DeptID);
				System.Data.DataView dv1 = (System.Data.DataView )dgDetails.DataSource;
				if (dv1==null)
				{
					dv1 =  _recruitplandetailbi.QueryByCondition("1=2"); 
				}
				else
				{
					int temp = dv1.Count;
					// Each Delete removes the row from the view's current rows, so the next row
					// shifts to index 0. For example, three rows means three deletions at index 0.
					// Rows loaded from the database stay in the table marked Deleted, for
					// UpdateRows to process.
					for (int i=0;i<temp;i++)
					{
						dv1.Delete(0);
					}
				}
				// Rows are added only when the department has positions; otherwise the grid is
				// left empty.
				if (dv1!=null && dv!=null & dv.Count>0)
				{
					dv1.AllowNew = true;
					for (int i = 0;i<dv.Count;i++)
					{
						System.Data.DataRowView rowview = dv1.AddNew();
						rowview["deptpositionid"]=dv[i]["deptpositionid"];
						rowview["positionname"] = dv[i]["positionname"];
						// Each position's employee count becomes the detail row's current count.
						rowview["currentcount"] = dv[i]["employeecount"];
						rowview.EndEdit();
					}
				}
				dv1.AllowNew = false;
				dgDetails.DataSource =  dv1;
			}
		}

	}
}
