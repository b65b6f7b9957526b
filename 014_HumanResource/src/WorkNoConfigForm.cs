/*
 * Dialog that edits the employee work-number rule for one department: prefix, suffix digit count
 * and starting number. The caller must set DeptID and DeptCondition before the form loads. On load
 * it reads the stored prefix rule and the department name, and every text edit rebuilds a preview.
 * Saving rewrites prefix rows through _prefixbi for the departments selected by DeptCondition, or
 * for all departments when chkUnite is checked. Renumbering first calls EmployeeBI.SetDeptWorkNo
 * and then rewrites the same prefix rows. All three business objects report errors through one
 * message-box handler.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using rennenex.business;
using rennenex.business.common;
using rennenex.business.bi;
using static rennenex.business.ABusinessFactory;
using rennenex.windows.ui;
using rennenex.windows.util;
using rennenex.business.model;
using rennenex.business.util;
using static humanresource.business.ABusinessFactory;

namespace HumanResource
{
	public class WorkNoConfigForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtWorkFist;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnRearrageNo;
		private System.Windows.Forms.Button button2;
		private rennenex.windows.ui.rennenexNumTextBox txtNo;
		private rennenex.windows.ui.rennenexNumTextBox txtLength;
		private System.Windows.Forms.Label label3;
		private DepartmentBI _deptbi = rennenex.business.ABusinessFactory.BusinessFactory.CreateDepartmentBI();
		private humanresource.business.bi.EmployeeBI _employeebi = humanresource.business.ABusinessFactory.BusinessFactory.EmployeeBI;
		private System.Windows.Forms.CheckBox chkUnite;
		private System.Windows.Forms.Label lblShow;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Keys the rule and department lookups in InitValues and the single-department delete in
		/// btnDeleteRule_Click.
		/// </summary>
		private string _deptid;
		private System.Windows.Forms.TextBox txtDept;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// One instance is reused for reads, deletes and inserts; its key and field values are
		/// assigned just before each call.
		/// </summary>
		private humanresource.business.bi.DeptPrefixBI _prefixbi = humanresource.business.ABusinessFactory.BusinessFactory.CreateDeptPrefixBI();
		/// <summary>
		/// Filter expression passed to the business objects and spliced into the duplicate-prefix
		/// query in ValidateInput.
		/// </summary>
		private string _deptcondition;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnDeleteRule;
		private System.Windows.Forms.Button btnAnalyze;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public WorkNoConfigForm()
		{   
			InitializeComponent();
			_deptbi.FireBusinessError += new BusinessErrorEventHandler(systemparamBI_FireBusinessError);
			_employeebi.FireBusinessError += new BusinessErrorEventHandler(systemparamBI_FireBusinessError);
			_prefixbi.FireBusinessError += new BusinessErrorEventHandler(systemparamBI_FireBusinessError);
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WorkNoConfigForm));
			this.label1 = new System.Windows.Forms.Label();
			this.txtWorkFist = new System.Windows.Forms.TextBox();
			this.txtNo = new rennenex.windows.ui.rennenexNumTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnRearrageNo = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.txtLength = new rennenex.windows.ui.rennenexNumTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.chkUnite = new System.Windows.Forms.CheckBox();
			this.lblShow = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.txtDept = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnDeleteRule = new System.Windows.Forms.Button();
			this.btnAnalyze = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 46);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 17);
			this.label1.TabIndex = 0;
			this.label1.Text = "工号前缀：";
			// 
			// txtWorkFist
			// 
			this.txtWorkFist.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtWorkFist.Location = new System.Drawing.Point(88, 43);
			this.txtWorkFist.Name = "txtWorkFist";
			this.txtWorkFist.Size = new System.Drawing.Size(296, 21);
			this.txtWorkFist.TabIndex = 0;
			this.txtWorkFist.Text = "";
			this.txtWorkFist.TextChanged += new System.EventHandler(this.txtWorkFist_TextChanged);
			// 
			// txtNo
			// 
			this.txtNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNo.Decimals = -1;
			this.txtNo.DecimalValue = new System.Decimal(new int[] {
																	   1,
																	   0,
																	   0,
																	   0});
			this.txtNo.DoubleValue = 1;
			this.txtNo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.txtNo.IntValue = 1;
			this.txtNo.Location = new System.Drawing.Point(88, 99);
			this.txtNo.Name = "txtNo";
			this.txtNo.Size = new System.Drawing.Size(296, 21);
			this.txtNo.TabIndex = 2;
			this.txtNo.Text = "1";
			this.txtNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtNo.TextChanged += new System.EventHandler(this.txtWorkFist_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 101);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(66, 17);
			this.label2.TabIndex = 2;
			this.label2.Text = "起始编号：";
			// 
			// btnRearrageNo
			// 
			this.btnRearrageNo.Location = new System.Drawing.Point(248, 152);
			this.btnRearrageNo.Name = "btnRearrageNo";
			this.btnRearrageNo.Size = new System.Drawing.Size(64, 23);
			this.btnRearrageNo.TabIndex = 4;
			this.btnRearrageNo.Text = "重编工号";
			this.btnRearrageNo.Click += new System.EventHandler(this.btnRearrageNo_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(320, 152);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(64, 23);
			this.button2.TabIndex = 5;
			this.button2.Text = "关闭";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// txtLength
			// 
			this.txtLength.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLength.Decimals = -1;
			this.txtLength.DecimalValue = new System.Decimal(new int[] {
																		   4,
																		   0,
																		   0,
																		   0});
			this.txtLength.DoubleValue = 4;
			this.txtLength.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.txtLength.IntValue = 4;
			this.txtLength.Location = new System.Drawing.Point(88, 71);
			this.txtLength.MaxLength = 1;
			this.txtLength.Name = "txtLength";
			this.txtLength.Size = new System.Drawing.Size(296, 21);
			this.txtLength.TabIndex = 1;
			this.txtLength.Text = "4";
			this.txtLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtLength.TextChanged += new System.EventHandler(this.txtWorkFist_TextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 74);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(66, 17);
			this.label3.TabIndex = 42;
			this.label3.Text = "后缀长度：";
			// 
			// chkUnite
			// 
			this.chkUnite.Location = new System.Drawing.Point(264, 16);
			this.chkUnite.Name = "chkUnite";
			this.chkUnite.Size = new System.Drawing.Size(127, 24);
			this.chkUnite.TabIndex = 3;
			this.chkUnite.Text = "所有员工统一规则";
			// 
			// lblShow
			// 
			this.lblShow.AutoSize = true;
			this.lblShow.ForeColor = System.Drawing.SystemColors.Highlight;
			this.lblShow.Location = new System.Drawing.Point(96, 129);
			this.lblShow.Name = "lblShow";
			this.lblShow.Size = new System.Drawing.Size(0, 17);
			this.lblShow.TabIndex = 45;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.ForeColor = System.Drawing.SystemColors.Highlight;
			this.label4.Location = new System.Drawing.Point(16, 129);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(66, 17);
			this.label4.TabIndex = 46;
			this.label4.Text = "显示效果：";
			// 
			// txtDept
			// 
			this.txtDept.BackColor = System.Drawing.Color.White;
			this.txtDept.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDept.Location = new System.Drawing.Point(88, 15);
			this.txtDept.Name = "txtDept";
			this.txtDept.ReadOnly = true;
			this.txtDept.Size = new System.Drawing.Size(168, 21);
			this.txtDept.TabIndex = 48;
			this.txtDept.Text = "";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(16, 18);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(66, 17);
			this.label5.TabIndex = 47;
			this.label5.Text = "部门名称：";
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(104, 152);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(64, 23);
			this.btnSave.TabIndex = 49;
			this.btnSave.Text = "保存规则";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnDeleteRule
			// 
			this.btnDeleteRule.Location = new System.Drawing.Point(176, 152);
			this.btnDeleteRule.Name = "btnDeleteRule";
			this.btnDeleteRule.Size = new System.Drawing.Size(64, 23);
			this.btnDeleteRule.TabIndex = 50;
			this.btnDeleteRule.Text = "取消规则";
			this.btnDeleteRule.Click += new System.EventHandler(this.btnDeleteRule_Click);
			// 
			// btnAnalyze
			// 
			this.btnAnalyze.Location = new System.Drawing.Point(16, 152);
			this.btnAnalyze.Name = "btnAnalyze";
			this.btnAnalyze.Size = new System.Drawing.Size(64, 23);
			this.btnAnalyze.TabIndex = 51;
			this.btnAnalyze.Text = "工号分析";
			this.btnAnalyze.Click += new System.EventHandler(this.btnAnalyze_Click);
			// 
			// WorkNoConfigForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(402, 183);
			this.Controls.Add(this.btnAnalyze);
			this.Controls.Add(this.btnDeleteRule);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.txtDept);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lblShow);
			this.Controls.Add(this.chkUnite);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtLength);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.btnRearrageNo);
			this.Controls.Add(this.txtNo);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtWorkFist);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "WorkNoConfigForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "工号配置";
			this.Load += new System.EventHandler(this.WorkNoConfigForm_Load);
			this.ResumeLayout(false);

		}
		#endregion

		public string DeptID
		{
			get
			{
				return _deptid;
			}
			set
			{
				_deptid = value;
			}
		}

		public string DeptCondition
		{
			get
			{
				return _deptcondition;
			}
			set
			{
				_deptcondition = value;
			}
		}

		private void systemparamBI_FireBusinessError(object sender,rennenex.business.BusinessErrorEventArgs e)
		{
			MessageBox.Show(e.ErrMsg,e.OperateInfo,MessageBoxButtons.OK,MessageBoxIcon.Information);      			
		}

		private void InitValues()
		{
			try
			{
				_prefixbi.IDValue = _deptid;
				// When no rule is stored, Retrieve returns false and the designer defaults stay:
				// empty prefix, length 4, start 1.
				if(_prefixbi.Retrieve())
				{
					txtWorkFist.Text = _prefixbi.PREFIX;
					// Each assignment raises TextChanged, so the preview is rebuilt after every
					// field is filled.
					txtNo.Text = _prefixbi.FIRSTNUMBER;
					txtLength.Text = _prefixbi.DIGIT;
				}
				_deptbi.IDValue = _deptid;
				if(_deptbi.Retrieve())
				{
					txtDept.Text = _deptbi.DEPTNAME;
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}

		private void WorkNoConfigForm_Load(object sender, System.EventArgs e)
		{
			InitValues();
		}

		private void SetAllEmployee()
		{
			// The progress window is shown on top, and DoEvents lets it paint before the blocking
			// renumbering call runs on the UI thread.
			SystemOpterfrom fm = new SystemOpterfrom();
			fm.Show();
			fm.TopMost = true;
			Application.DoEvents();
			try
			{
				// A null condition covers all employees. A parse failure is caught below, and the
				// progress window still closes afterwards.
				_employeebi.SetDeptWorkNo(null,txtWorkFist.Text.Trim().ToUpper(),Convert.ToInt32(txtNo.Text.Trim()),Convert.ToInt16(txtLength.Text.Trim()));
				SetDeptPreFixByCondition(null);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
			Application.DoEvents();
			fm.Close();
		}

		private void SetDeptPreFixByCondition(string condition)
		{
			try
			{
				// Existing rows matching the condition are deleted before new rows are inserted
				// for each department the same condition selects.
				_prefixbi.DeleteByCondition(condition);
				DataView dt = _deptbi.QueryByCondition(condition);
				foreach(DataRowView row in dt)
				{
					_prefixbi.NewID = row["deptid"].ToString();
					_prefixbi.DIGIT = txtLength.Text;
					_prefixbi.PREFIX = txtWorkFist.Text.Trim().ToUpper();
					_prefixbi.Insert();
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}

		private void SetDeptPrefix()
		{
			SetDeptPreFixByCondition(_deptcondition);
		}

		/// <summary>
		/// 验证是否可以保存
		/// </summary>
		private bool ValidateInput()
		{
			bool result = true;
			try
			{
				// Lengths of 0 or 1 are rejected. Execution still continues to the prefix check,
				// so two messages can appear. Non-numeric text throws and is reported by the
				// catch, which also returns false.
				if(Convert.ToInt32(txtLength.Text) <= 1)
				{
					MessageBox.Show("后缀长度必须大于1","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
					result = false;
				}

				if(!chkUnite.Checked)
				{
					//验证该前缀是否已存在，如果该部门的的工号前缀已经存在
					//则不能保存
					DataView dataView = _prefixbi.QueryByCondition("prefix like '" + txtWorkFist.Text.Replace("'", "''") + "_%' and not("
						+ _deptcondition + ")");
					if(dataView != null && dataView.Count > 0)
					{
						MessageBox.Show("工号规则保存失败，已经存在前缀为'" + dataView[0]["prefix"] + "'的工号前缀！");
						return false;
					}
				}

			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				result = false;
			}
			return result;
		}

		private void btnRearrageNo_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(!ValidateInput())
					return;
				// Confirmation is asked only after validation passes; answering No does nothing.
				if(MessageBox.Show("此操作将丢失所有的工号，是否继续?","警告",MessageBoxButtons.YesNo,MessageBoxIcon.Warning)==DialogResult.Yes)
				{
					if(chkUnite.Checked )
					{
						if(MessageBox.Show("你确定要将此规则应用到企业的所有员工？","提示",MessageBoxButtons.YesNo,MessageBoxIcon.Information)==DialogResult.Yes)
						{
							SetAllEmployee();
						}
						else
						{
							// Declining the company-wide prompt unchecks the box and returns
							// without renumbering or closing.
							chkUnite.Checked = false;
							return;
						}
					}
					else
					{
						// Prefix rows are rewritten only when SetDeptWorkNo returns true. The
						// success box and Close below run regardless of that result.
						if(_employeebi.SetDeptWorkNo(_deptcondition,txtWorkFist.Text.Trim().ToUpper(),Convert.ToInt32(txtNo.Text),Convert.ToInt32(txtLength.Text)) )
						{
							SetDeptPrefix();
						}
					}
					MessageBox.Show("工号配置成功!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
					Close();
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Shared by the prefix, length and start-number boxes.
		/// </summary>
		private void txtWorkFist_TextChanged(object sender, System.EventArgs e)
		{
			ChangeShowString();
		}

		private void ChangeShowString()
		{
			try
			{
				StringBuilder sb = new StringBuilder();
				sb.Append(txtWorkFist.Text.Trim().ToUpper());
				int len = Convert.ToInt32(txtLength.Text);
				// A length of 0 or less leaves only the prefix. Non-numeric length text throws and
				// the error is shown.
				if(len > 0)
				{
					sb.Append(new string('0',len));
					// Caps the start-number box at the suffix length.
					txtNo.MaxLength = len;
				}
				string showValue = sb.ToString();
				// Example: prefix "ab", length 4, start "12" gives "AB0000", and the last two
				// zeros are replaced to show "AB0012". A start longer than the length leaves
				// "AB0000" unchanged.
				if( (showValue.Length > txtWorkFist.Text.Trim().Length) )
				{
					int lenValueLen = txtNo.Text.Trim().Length;
					//如果起始号的长度大于后缀长度，则不对抬头进行替换
					if(lenValueLen <= Convert.ToInt32(txtLength.Text))
					{
						showValue = showValue.Remove(showValue.Length - lenValueLen,lenValueLen)+ txtNo.Text;
					}
				}
				lblShow.Text =showValue;
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(!ValidateInput())
					return;
				if(chkUnite.Checked )
				{
					if(MessageBox.Show("你确定要将此规则应用到企业的所有员工？","提示",MessageBoxButtons.YesNo,MessageBoxIcon.Information)==DialogResult.Yes)
					{
						// The company-wide save only rewrites prefix rows for every department;
						// employee work numbers are not touched.
						SetDeptPreFixByCondition(null);
					}
					else
					{
						chkUnite.Checked = false;
						return;
					}
				}
				else
				{
					SetDeptPrefix();
				}
				MessageBox.Show("规则配置成功!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				Close();
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}

		private void btnDeleteRule_Click(object sender, System.EventArgs e)
		{
			bool result = false;
			// Checked, every prefix row is deleted; unchecked, only the row keyed by _deptid is
			// deleted. Nothing is shown when the delete returns false, and the form stays open.
			if(chkUnite.Checked)
			{
				result =_prefixbi.DeleteByCondition(null);
			}
			else
			{
				_prefixbi.IDValue = _deptid;
				result = _prefixbi.Delete();
			}
			if(result)
			{
				MessageBox.Show("工号规则删除成功!");
			}
		}

		private void btnAnalyze_Click(object sender, System.EventArgs e)
		{
			WorkNoAnalyzeForm wna = new WorkNoAnalyzeForm();
			// The prefix is passed as typed, without the trim and upper-casing used elsewhere.
			wna.Prefix = txtWorkFist.Text;
			// int.Parse throws on an empty or non-numeric length; the error is shown and the
			// analysis form is not opened.
			try
			{
				wna.Length = int.Parse(txtLength.Text);
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				return;
			}
			wna.ShowDialog();
		}
	}
}
