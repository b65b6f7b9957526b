/*
 * Employee picker built on SelectWithPrivilegeDialog, with EmployeeBI as its business interface.
 * IsUpdated is true only when the dialog closed with OK.
 */
using System;
using System.Windows.Forms;
using humanresource.business.bi;

namespace HumanResource
{
	/// <summary>
	/// 选择员工：在有权限的部门中选择一个或多个员工。
	/// </summary>
	public class SelectEmployeeForm : HumanResource.common.SelectWithPrivilegeDialog
	{
		private EmployeeBI _employeebi = humanresource.business.ABusinessFactory.BusinessFactory.EmployeeBI;

		public SelectEmployeeForm()
		{
			this.BusinessInterface = _employeebi;
			this.Text = "选择员工";
		}

		/// <summary>选中了员工并按了选择按钮。</summary>
		public bool IsUpdated
		{
			get { return this.DialogResult == DialogResult.OK; }
		}

		/// <summary>已取出当前选中员工的员工业务对象。</summary>
		public EmployeeBI EmployeeBI
		{
			// This is the same object given to the base class as BusinessInterface.
			get { return _employeebi; }
		}
	}
}
