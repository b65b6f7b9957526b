/*
 * Turns on check boxes and points the inherited tree's field-name properties at the department
 * columns deptid, parentdeptid, deptname and ordernumber.
 */
using System;
using System.Windows.Forms;

namespace rennenex.windows.ui
{
	/// <summary>
	/// 部门树：按部门表的字段显示部门，选中的部门组成查询条件
	/// </summary>
	public class rennenexDeptTreeView : rennenexDBTreeView
	{
		public rennenexDeptTreeView()
		{
			this.CheckBoxes = true;
			this.IDFieldName = "deptid";
			this.ParentFieldName = "parentdeptid";
			this.TextFieldName = "deptname";
			this.OrderFieldName = "ordernumber";
		}
	}
}
