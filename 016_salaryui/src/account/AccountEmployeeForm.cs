/*
 * Shows employees filtered by whether and how they are assigned to an account and by the checked
 * departments, and lets the user assign or clear those accounts. Changing a radio button, the
 * account combo or the department tree's checks calls InitDataGrid, which builds a condition
 * string and reloads dgMain from _employeeaccountbi. The toolbar buttons pass their Tag to
 * SelectMenu, which checks role access before running EditCurrentAccount or CancelCurrentAccount,
 * and each successful business call reloads the grid. InitControls fills cmbAccount on load, and
 * EditCurrentAccount reuses that list in its dialog. Errors from both business objects are shown
 * by bi_FireBusinessError once Load has subscribed it.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using rennenex.worksystembo;
using rennenex.windows;
using HumanResource.common;
using humanresource.business;
using Janus.Windows.GridEX;
using rennenex.windows.ui.janus;
using salary.business.bo;
using salaryui.Properties;

namespace salaryui.account
{
    /// <summary>
    /// AccountEmployeeForm 的摘要说明。
    /// </summary>
    public partial class AccountEmployeeForm : DockContentEx
	{
        /// <summary>
        /// Both business objects come from the factory when the form is created; their error events
        /// are only hooked up in the Load handler.
        /// </summary>
        private salary.business.bi.AccountBI _accountbi = salary.business.ABOFactory.BOFactory.GetAccountBI();
        private salary.business.bi.EmployeeAccountBI _employeeaccountbi = salary.business.ABOFactory.BOFactory.GetEmployeeAccountBI();

        public AccountEmployeeForm()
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
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Combines the radio-button filter with the tree's department filter. Example: with the
        /// account option chosen, SelectedValue 5 and tree query Q, the condition is "accountid=5
        /// and Q". With all employees and no tree query, the condition passed on stays null.
        /// </summary>
        private void InitDataGrid()
        {
            string strCondition = null;

            if (this.rbDisplayall.Checked)
            {
                
                // The combo is enabled only while the account option is selected.
                cmbAccount.Enabled = false;
            }
            else if (this.rbDisplayEmpty.Checked)
            {
                cmbAccount.Enabled = false;

                strCondition = "accountid is null";
               
            }
            else
            {
               
                cmbAccount.Enabled = true;

                // If no account is selected, only the department filter, if any, applies.
                if (cmbAccount.SelectedValue != null)
                {
                    strCondition = "accountid=" + cmbAccount.SelectedValue;
                }
            }

            if (this.treeDept.QueryString != null)
            {
                if (strCondition == null)
                {
                    strCondition = this.treeDept.QueryString;
                }
                else
                {
                    strCondition = strCondition + " and " + this.treeDept.QueryString;
                }   
            }

            this.dgMain.DataSource = this._employeeaccountbi.QueryByCondition(strCondition);
            // Rebuilds the grid columns from the newly bound source.
            this.dgMain.RetrieveStructure();
        }

        private void InitControls()
        {
            cmbAccount.DisplayMember = "accountname";
            cmbAccount.ValueMember = "accountid";
            // DisplayMember and ValueMember are set before DataSource so the binding uses them
            // straight away. Binding can raise SelectedIndexChanged, which reloads the grid. The
            // accounts are fetched with the department condition returned for the logged-in user's
            // ID.
            cmbAccount.DataSource = _accountbi.GetCurrentAccountByDeptCondition(humanresource.business.ABusinessFactory.BusinessFactory.CreatePrivilegeBI().GetDeptConditionByUserID(rennenex.util.system.AppGlobalParams.loginBI.Userid));

        }

        /// <summary>
        /// The dialog is given the same account list as the combo. Nothing happens if it is
        /// cancelled or returns an empty AccountID. Otherwise the employeeid of every selected grid
        /// row is assigned to the chosen account.
        /// </summary>
        private void EditCurrentAccount()
        {
            SelectAccountForm selectaccountform = new SelectAccountForm();
            selectaccountform.DataSource = cmbAccount.DataSource;

            if (selectaccountform.ShowDialog() == DialogResult.OK)
            {
                if (selectaccountform.AccountID != null && selectaccountform.AccountID.Length > 0)
                {
                    ArrayList al_employee = new ArrayList();

                    for (int i = 0; i < this.dgMain.SelectedItems.Count; i++)
                    {                        
                        al_employee.Add(this.dgMain.SelectedItems[i].GetRow().Cells["employeeid"].Value);
                    }

                    // The cast to string[] needs each collected employeeid value to be a string.
                    string[] employees = (string[])al_employee.ToArray(typeof(string));

                    if (employees.Length > 0)
                    {
                        if (this._employeeaccountbi.SetEmployeeAccount(employees, selectaccountform.AccountID))
                        {
                            InitDataGrid();
                        }

                    }
                    else
                    {
                        MessageBox.Show("请选择需要分配帐套的员工！", "帐套分配失败");
                    }



                }



            }
        }

        /// <summary>
        /// Runs only after the user confirms. Group and total rows are skipped because only Record
        /// rows are checked, and each employeeaccountid is converted to text.
        /// </summary>
        private void CancelCurrentAccount()
        {

            if (MessageBox.Show("取消帐套以后员工将不能新开工资，是否继续？", "取消帐套", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                ArrayList al_employee = new ArrayList();

                for (int i = 0; i < this.dgMain.SelectedItems.Count; i++)
                {
                    if (this.dgMain.SelectedItems[i].GetRow().RowType == RowType.Record)
                    {
                        al_employee.Add(this.dgMain.SelectedItems[i].GetRow().Cells["employeeaccountid"].Value.ToString());
                    }
                }
                string[] employeeaccounts = (string[])al_employee.ToArray(typeof(string));


                if (employeeaccounts.Length > 0)
                {
                    if (this._employeeaccountbi.CancelEmployeeAccount(employeeaccounts))
                    {
                        InitDataGrid();
                    }

                }
                else
                {
                    // This message is shown when no record rows are selected.
                    MessageBox.Show("请选择需要分配帐套的员工！", "帐套分配失败");
                }

            }

        }

        private void AccountEmployeeForm_Load(object sender, System.EventArgs e)
        {
            this.xbCaption.SetParent(this);

            this.dgMain.ModuleName = "薪酬管理";
            this.dgMain.ReportModuleName = "人员账套配置";

            // The handlers are subscribed before InitControls, so an error from the account query
            // is already shown.
            this._accountbi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(bi_FireBusinessError);
            this._employeeaccountbi.FireBusinessError += new rennenex.business.BusinessErrorEventHandler(bi_FireBusinessError);
            
            InitControls();


        }

        /// <summary>
        /// Looks up the logged-in role's access to this module's process, using the button Tag as
        /// the function name. If access is denied, a message is shown and false is returned.
        /// </summary>
        private bool CanAccessFunction(string function)
        {
            if (!rennenex.privilege.PrivilegeHelper.CanRoleAccessProcess(rennenex.util.system.AppGlobalParams.loginBI.RoleID, "人员账套配置", function))
            {
                MessageBox.Show("你无权访问此功能，请联系管理员！");
                return false;
            }
            return true;
        }

       

        private void toolBar1_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            try
            {
                // The exit tag is compared in lower case and skips the permission check.
                if (e.Button.Tag.ToString().ToLower() == "exit")
                {
                    Close();
                    return;
                }

                if (!CanAccessFunction(e.Button.Tag.ToString()))
                    return;

                switch (e.Button.Tag.ToString())
                {
                    
                    case "修改员工帐套":
                        EditCurrentAccount();
                        break;
                    case "取消帐套":
                        CancelCurrentAccount();
                        break;
                    
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

       
        private void bi_FireBusinessError(object sender, rennenex.business.BusinessErrorEventArgs e)
        {
            MessageBox.Show(e.ErrMsg, e.ErrMsg);
        }

       
        /// <summary>
        /// Applies the same permission as the edit button. The assignment then covers all selected
        /// rows, not just the row given by rowId.
        /// </summary>
        private void dgItem_rennenexDataGridDoubleClick(int rowId)
        {
            if (!CanAccessFunction("修改员工帐套"))
                return;
            EditCurrentAccount();
        }

        /// <summary>
        /// All three radio buttons share this handler. CheckedChanged fires for both the button
        /// that was cleared and the one that was set, so switching options reloads the grid twice.
        /// </summary>
        private void tbDisplayall_CheckedChanged(object sender, System.EventArgs e)
        {
            InitDataGrid();
        }

        private void cmbAccount_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            InitDataGrid();
        }

        private void treeDept_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // While the tree reports IsChecking, the reload for each node is skipped.
            // treeDept_FireCheckAll reloads once instead.
            if (!this.treeDept.IsChecking)
                InitDataGrid();
        }

        private void treeDept_FireCheckAll(object sender, bool bChecked)
        {
            InitDataGrid(); 
        }

        #region 新菜单方法

        /// <summary>
        /// All three toolbar buttons use this handler, and their Tag chooses the action.
        /// </summary>
        private void tbEditAccount_Click(object sender, EventArgs e)
        {
            ToolStripButton tb = (ToolStripButton)sender;
            this.SelectMenu(tb.Tag.ToString());
        }

        public void SelectMenu(string tag)
        {
            try
            {
                // Exit closes the form without a permission check. Any exception from the actions
                // is shown as an information message.
                if (tag == "exit")
                {
                    Close();
                    return;
                }

                if (!CanAccessFunction(tag))
                    return;

                switch (tag)
                {
                    case "修改员工帐套":
                        EditCurrentAccount();
                        break;
                    case "取消帐套":
                        CancelCurrentAccount();
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion
    }
}
