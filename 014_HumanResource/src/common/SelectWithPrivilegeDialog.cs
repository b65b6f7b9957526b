/*
 * Select dialog that, before loading, ANDs the current user's department condition from
 * PrivilegeBI into its Condition.
 */
using System;
using rennenex.util.system;

namespace HumanResource.common
{
	/// <summary>
	/// 选择对话框，只列出当前用户有权限浏览的部门中的记录。
	/// </summary>
	public class SelectWithPrivilegeDialog : rennenex.windows.ui.rennenexSelectDialog
	{
		public SelectWithPrivilegeDialog()
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			// 得到有权限浏览的部门范围
			string deptcondition = humanresource.business.ABusinessFactory.BusinessFactory.CreatePrivilegeBI().GetDeptConditionByUserID(AppGlobalParams.loginBI.Userid);
			if (deptcondition != null && deptcondition.Length > 0)
			{
				// An existing condition is wrapped in parentheses, so 'a=1 or b=2' combined with D
				// becomes '(a=1 or b=2) and D'. An empty department condition leaves Condition
				// unchanged.
				if (this.Condition != null && this.Condition.Length > 0)
					this.Condition = "(" + this.Condition + ") and " + deptcondition;
				else
					this.Condition = deptcondition;
			}
			base.OnLoad(e);
		}
	}
}
