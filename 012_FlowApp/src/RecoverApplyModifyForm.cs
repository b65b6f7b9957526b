/*
 * A Windows Forms dialog that creates or edits a reinstatement request for a departed employee and
 * saves it through _recoverbi. On Load it attaches business-error handlers, sets category kinds
 * and defaults in InitControls, and then, if ApplyID was set beforehand, InitValues fills the
 * controls from the stored record, its employee and its department's positions. The person and
 * department buttons open selection dialogs that update _employeeid, _recoverbi.DEPTID and the
 * position list. OK runs ValidateValues and then SaveValues, and closes with DialogResult.OK only
 * when Update returns true.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using rennenex.windows.ui;

namespace FlowApp
{
	/// <summary>
	/// 复职申请表
	/// </summary>
	public class RecoverApplyModifyForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the request record. The form reads and writes its fields directly, and its IDValue
        /// is exposed as ApplyID.
        /// </summary>
        hr.business.bi.RecoverApplyBI _recoverbi = new hr.business.bo.RecoverApplyBO();
        /// <summary>
        /// Shared by InitValues, which sets its IDValue, and by the person select dialog. After a
        /// selection the chosen employee is read back from this object.
        /// </summary>
        humanresource.business.bi.EmployeeHistoryBI _employeebi = humanresource.business.ABusinessFactory.BusinessFactory.EmployeeHistoryBI;
        humanresource.business.bi.DeptPositionBI _deptPositionBI = humanresource.business.ABusinessFactory.BusinessFactory.DeptPositionBI;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butCacenl;
        private System.Windows.Forms.TextBox txtdescription;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtEmployeename;
        private System.Windows.Forms.Button btnSelectPerson;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtEmployeeno;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.DateTimePicker dtRecover;
        private rennenexCategoryControl typRecoverType;
        private System.Windows.Forms.TextBox txtNewDeptName;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Button btnSelectDept;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbNewPos;
        private rennenexCategoryControl typNewEmployeeType;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label17;
        private rennenexCategoryControl typNewStatus;
        private System.Windows.Forms.Label label15;
        private rennenexCategoryControl typNewPositionType;
        /// <summary>
        /// Null until a record loads or a person is picked; SaveValues copies it into EMPLOYEEID.
        /// </summary>
        private string _employeeid;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public RecoverApplyModifyForm()
		{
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RecoverApplyModifyForm));
            this.txtdescription = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.butOK = new System.Windows.Forms.Button();
            this.butCacenl = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtEmployeename = new System.Windows.Forms.TextBox();
            this.btnSelectPerson = new System.Windows.Forms.Button();
            this.dtRecover = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.txtEmployeeno = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.typRecoverType = new rennenex.windows.ui.rennenexCategoryControl();
            this.label30 = new System.Windows.Forms.Label();
            this.txtNewDeptName = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.btnSelectDept = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbNewPos = new System.Windows.Forms.ComboBox();
            this.typNewEmployeeType = new rennenex.windows.ui.rennenexCategoryControl();
            this.label19 = new System.Windows.Forms.Label();
            this.typNewPositionType = new rennenex.windows.ui.rennenexCategoryControl();
            this.label17 = new System.Windows.Forms.Label();
            this.typNewStatus = new rennenex.windows.ui.rennenexCategoryControl();
            this.label15 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtdescription
            // 
            this.txtdescription.Location = new System.Drawing.Point(80, 184);
            this.txtdescription.MaxLength = 100;
            this.txtdescription.Multiline = true;
            this.txtdescription.Name = "txtdescription";
            this.txtdescription.Size = new System.Drawing.Size(432, 80);
            this.txtdescription.TabIndex = 12;
            this.txtdescription.Text = "";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 184);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(66, 17);
            this.label10.TabIndex = 18;
            this.label10.Text = "备    注：";
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(344, 272);
            this.butOK.Name = "butOK";
            this.butOK.TabIndex = 5;
            this.butOK.Text = "确定";
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butCacenl
            // 
            this.butCacenl.Location = new System.Drawing.Point(424, 272);
            this.butCacenl.Name = "butCacenl";
            this.butCacenl.TabIndex = 6;
            this.butCacenl.Text = "取消";
            this.butCacenl.Click += new System.EventHandler(this.butCacenl_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 17);
            this.label2.TabIndex = 21;
            this.label2.Text = "离职员工：";
            // 
            // txtEmployeename
            // 
            this.txtEmployeename.Location = new System.Drawing.Point(80, 24);
            this.txtEmployeename.Name = "txtEmployeename";
            this.txtEmployeename.ReadOnly = true;
            this.txtEmployeename.Size = new System.Drawing.Size(128, 21);
            this.txtEmployeename.TabIndex = 22;
            this.txtEmployeename.Text = "";
            // 
            // btnSelectPerson
            // 
            this.btnSelectPerson.BackColor = System.Drawing.SystemColors.Control;
            this.btnSelectPerson.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectPerson.Image")));
            this.btnSelectPerson.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectPerson.Location = new System.Drawing.Point(208, 24);
            this.btnSelectPerson.Name = "btnSelectPerson";
            this.btnSelectPerson.Size = new System.Drawing.Size(54, 22);
            this.btnSelectPerson.TabIndex = 23;
            this.btnSelectPerson.Text = "选择";
            this.btnSelectPerson.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelectPerson.Click += new System.EventHandler(this.btnSelectPerson_Click);
            // 
            // dtRecover
            // 
            this.dtRecover.CustomFormat = "yyyy-MM-dd";
            this.dtRecover.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtRecover.Location = new System.Drawing.Point(80, 56);
            this.dtRecover.Name = "dtRecover";
            this.dtRecover.Size = new System.Drawing.Size(184, 21);
            this.dtRecover.TabIndex = 49;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 23);
            this.label4.TabIndex = 51;
            this.label4.Text = "复职日期：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtEmployeeno
            // 
            this.txtEmployeeno.Location = new System.Drawing.Point(352, 24);
            this.txtEmployeeno.Name = "txtEmployeeno";
            this.txtEmployeeno.ReadOnly = true;
            this.txtEmployeeno.Size = new System.Drawing.Size(160, 21);
            this.txtEmployeeno.TabIndex = 53;
            this.txtEmployeeno.Text = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(280, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 17);
            this.label5.TabIndex = 52;
            this.label5.Text = "员工工号：";
            // 
            // typRecoverType
            // 
            this.typRecoverType.FormHeight = 0;
            this.typRecoverType.IsReadonly = false;
            this.typRecoverType.IsSort = false;
            this.typRecoverType.KindName = null;
            this.typRecoverType.Location = new System.Drawing.Point(352, 56);
            this.typRecoverType.Name = "typRecoverType";
            this.typRecoverType.NotIsOnly = true;
            this.typRecoverType.Size = new System.Drawing.Size(160, 21);
            this.typRecoverType.TabIndex = 54;
            this.typRecoverType.TypeName = "";
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(280, 56);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(72, 23);
            this.label30.TabIndex = 55;
            this.label30.Text = "复职类型：";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNewDeptName
            // 
            this.txtNewDeptName.Location = new System.Drawing.Point(80, 88);
            this.txtNewDeptName.Name = "txtNewDeptName";
            this.txtNewDeptName.ReadOnly = true;
            this.txtNewDeptName.Size = new System.Drawing.Size(128, 21);
            this.txtNewDeptName.TabIndex = 84;
            this.txtNewDeptName.Text = "";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(8, 88);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(79, 17);
            this.label33.TabIndex = 86;
            this.label33.Text = "复职后部门：";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSelectDept
            // 
            this.btnSelectDept.BackColor = System.Drawing.SystemColors.Control;
            this.btnSelectDept.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectDept.Image")));
            this.btnSelectDept.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectDept.Location = new System.Drawing.Point(208, 88);
            this.btnSelectDept.Name = "btnSelectDept";
            this.btnSelectDept.Size = new System.Drawing.Size(54, 22);
            this.btnSelectDept.TabIndex = 87;
            this.btnSelectDept.Text = "选择";
            this.btnSelectDept.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelectDept.Click += new System.EventHandler(this.btnSelectDept_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(280, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 17);
            this.label3.TabIndex = 89;
            this.label3.Text = "复职后职务：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbNewPos
            // 
            this.cmbNewPos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNewPos.Location = new System.Drawing.Point(352, 88);
            this.cmbNewPos.Name = "cmbNewPos";
            this.cmbNewPos.Size = new System.Drawing.Size(160, 20);
            this.cmbNewPos.TabIndex = 88;
            // 
            // typNewEmployeeType
            // 
            this.typNewEmployeeType.FormHeight = 0;
            this.typNewEmployeeType.IsReadonly = false;
            this.typNewEmployeeType.IsSort = false;
            this.typNewEmployeeType.KindName = null;
            this.typNewEmployeeType.Location = new System.Drawing.Point(80, 120);
            this.typNewEmployeeType.Name = "typNewEmployeeType";
            this.typNewEmployeeType.NotIsOnly = false;
            this.typNewEmployeeType.Size = new System.Drawing.Size(184, 21);
            this.typNewEmployeeType.TabIndex = 176;
            this.typNewEmployeeType.TypeName = "";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(8, 120);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(66, 17);
            this.label19.TabIndex = 175;
            this.label19.Text = "员工类型：";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // typNewPositionType
            // 
            this.typNewPositionType.FormHeight = 0;
            this.typNewPositionType.IsReadonly = false;
            this.typNewPositionType.IsSort = false;
            this.typNewPositionType.KindName = null;
            this.typNewPositionType.Location = new System.Drawing.Point(352, 120);
            this.typNewPositionType.Name = "typNewPositionType";
            this.typNewPositionType.NotIsOnly = false;
            this.typNewPositionType.Size = new System.Drawing.Size(160, 21);
            this.typNewPositionType.TabIndex = 174;
            this.typNewPositionType.TypeName = "";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(280, 120);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(42, 17);
            this.label17.TabIndex = 173;
            this.label17.Text = "工种：";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // typNewStatus
            // 
            this.typNewStatus.FormHeight = 0;
            this.typNewStatus.IsReadonly = false;
            this.typNewStatus.IsSort = false;
            this.typNewStatus.KindName = null;
            this.typNewStatus.Location = new System.Drawing.Point(80, 152);
            this.typNewStatus.Name = "typNewStatus";
            this.typNewStatus.NotIsOnly = false;
            this.typNewStatus.Size = new System.Drawing.Size(184, 21);
            this.typNewStatus.TabIndex = 172;
            this.typNewStatus.TypeName = "";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 152);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(66, 17);
            this.label15.TabIndex = 171;
            this.label15.Text = "员工状态：";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // RecoverApplyModifyForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(530, 311);
            this.Controls.Add(this.typNewEmployeeType);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.typNewPositionType);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.typNewStatus);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.cmbNewPos);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnSelectDept);
            this.Controls.Add(this.txtNewDeptName);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.typRecoverType);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.txtEmployeeno);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtEmployeename);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtdescription);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.dtRecover);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnSelectPerson);
            this.Controls.Add(this.butCacenl);
            this.Controls.Add(this.butOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RecoverApplyModifyForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "员工复职申请";
            this.Load += new System.EventHandler(this.RecoverApplyModifyForm_Load);
            this.ResumeLayout(false);
        }
		#endregion

        /// <summary>
        /// Must be set before the form loads for InitValues to load an existing record; left empty,
        /// the form opens blank.
        /// </summary>
        public string ApplyID
        {
            get { return _recoverbi.IDValue;}
            set { _recoverbi.IDValue=value;}
        }
        #region 控件初始化

        private void InitControls()
        {
            // These names must match columns of the data returned by QueryByDeptID, or the list
            // shows and keys the wrong values.
            cmbNewPos.DisplayMember = "positionname";
            cmbNewPos.ValueMember = "deptpositionid";
            typRecoverType.KindName = "复职类型";
            typNewStatus.KindName = "当前状态";
            typNewPositionType.KindName = "工种类型";
            typNewEmployeeType.KindName = "员工类型";
            // Default status for a new request; InitValues runs after this and overwrites it when
            // a record loads.
            typNewStatus.TypeName = "正式";
        }
        private void InitValues()
        {
            // A null or empty ID skips loading entirely.
            if (_recoverbi.IDValue != null && _recoverbi.IDValue.Length > 0)
            {
                if (_recoverbi.Retrieve())
                {
                    txtdescription.Text = _recoverbi.DESCRIPTION;
                    _employeeid = _recoverbi.EMPLOYEEID;
                    
                    _employeebi.IDValue = _employeeid;
                    // If this retrieve fails, the name and number boxes stay empty, so
                    // ValidateValues will ask for a person on save.
                    if (_employeebi.Retrieve())
                    {
                        txtEmployeeno.Text = _employeebi.EMPLOYEENO;
                        txtEmployeename.Text = _employeebi.EMPLOYEENAME;
                       
                    }
                    

                    dtRecover.Text = _recoverbi.RECOVERDATE;
                    
                    typRecoverType.TypeName = _recoverbi.RECOVERCAUSE;

                    // The list is bound to the saved department before Text is set, because a
                    // DropDownList only selects a position name that exists among its items.
                    cmbNewPos.DataSource = _deptPositionBI.QueryByDeptID(_recoverbi.DEPTID);
                    cmbNewPos.Text = _recoverbi.POSITIONNAME;
                    txtNewDeptName.Text = _recoverbi.DEPTNAME;
                    typNewStatus.TypeName = _recoverbi.EMPLOYEESTATUS;
                    typNewEmployeeType.TypeName = _recoverbi.EMPLOYEETYPE;
                    typNewPositionType.TypeName = _recoverbi.POSITIONTYPE;
                    //不是初始状态，只能查看
                    if (_recoverbi.STATUS != "初始状态")
                    {
                        butOK.Enabled = false;
                    }
                    
                }
            }
        }
        #endregion
        /// <summary>
        /// 数据保存
        /// </summary>
        /// <returns></returns>
        private bool SaveValues()
        {
            _recoverbi.DESCRIPTION = this.txtdescription.Text;
            _recoverbi.EMPLOYEEID = _employeeid;
            // The date is stored as the picker's text, in the yyyy-MM-dd custom format.
            _recoverbi.RECOVERDATE = dtRecover.Text;
            _recoverbi.RECOVERCAUSE = typRecoverType.TypeName ;
            // Only the position name is stored; DEPTID was already set by retrieval or by
            // btnSelectDept_Click.
            _recoverbi.POSITIONNAME = cmbNewPos.Text;
            _recoverbi.DEPTNAME = txtNewDeptName.Text;
            _recoverbi.EMPLOYEESTATUS = typNewStatus.TypeName;
            _recoverbi.EMPLOYEETYPE = typNewEmployeeType.TypeName;
            _recoverbi.POSITIONTYPE = typNewPositionType.TypeName;
            // A status that is already present is kept, so saving never resets a request to the
            // initial status.
            if (_recoverbi.STATUS == null || _recoverbi.STATUS.Length == 0)
            {
                _recoverbi.STATUS = "初始状态";
            }

            return _recoverbi.Update();
        }
        /// <summary>
        /// 验证控件数据
        /// </summary>
        /// <returns></returns>
        private bool ValidateValues()
        {
            // The department is checked before the person. Each failure opens the matching picker,
            // passing null arguments, and returns false, so one click reports at most one problem.
            if (txtNewDeptName.Text.Length == 0)
            {
                MessageBox.Show("请选择需要复职到的部门!", "提示");
                btnSelectDept_Click(null, null);
                return false;
            }
            
            if (txtEmployeename.Text.Length == 0)
            {
                MessageBox.Show("请选择需要复职的离职人员!", "提示");
                btnSelectPerson_Click(null, null);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 业务异常事件
        /// </summary>
        private void BI_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
        {
            MessageBox.Show(e.ErrMsg, e.OperateInfo, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #region 窗口事件
        private void RecoverApplyModifyForm_Load(object sender, System.EventArgs e)
        {
            //添加 执行bi中异常的 执行事件
            _recoverbi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(this.BI_FireBusinessError);
            // Attached before InitValues so that errors raised by Retrieve are shown to the user.
            _employeebi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(this.BI_FireBusinessError);

            InitControls();
            InitValues();
        }
        private void butCacenl_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        private void butOK_Click(object sender, System.EventArgs e)
        {
            // Any exception from validation or saving is shown in a message box, and the form
            // stays open.
            try
            {
                if (ValidateValues())
                {
                    if (SaveValues())
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void btnSelectPerson_Click(object sender, System.EventArgs e)
        {
            rennenexSelectDialog selectdia = new rennenexSelectDialog();
            selectdia.BusinessInterface = _employeebi;
            // On OK the selection is read back from _employeebi, the interface handed to the
            // dialog, rather than from the dialog itself.
            DialogResult result = selectdia.ShowDialog();

            if (result == DialogResult.OK)
            {
                _employeeid = _employeebi.IDValue;
                txtEmployeename.Text = _employeebi.EMPLOYEENAME;
                txtEmployeeno.Text = _employeebi.EMPLOYEENO;
            }
        }
        private void btnSelectDept_Click(object sender, System.EventArgs e)
        {
            HumanResource.SelectAllDepartmentForm deptDialog = new HumanResource.SelectAllDepartmentForm();
            deptDialog.ShowDialog();
            // Closing the dialog without a choice leaves the department, DEPTID and the position
            // list unchanged.
            if (deptDialog.IsSelected)
            {
                // The box shows the text GetParentDeptString builds for the chosen ID, while
                // DEPTID keeps the ID itself.
                txtNewDeptName.Text = rennenex.business.ABusinessFactory.BusinessFactory.CreateDepartmentBI().GetParentDeptString(deptDialog.DeptID);
                _recoverbi.DEPTID = deptDialog.DeptID;
                // Rebinding replaces the list, so an earlier position choice is dropped.
                cmbNewPos.DataSource = _deptPositionBI.QueryByDeptID(_recoverbi.DEPTID);
            }
        }
        #endregion

    }
}
