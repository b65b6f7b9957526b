/*
 * Reuses the employee list form for departed staff by turning IsIncumbency off.
 */
namespace salaryui.emp
{
	/// <summary>
	/// 离职档案：当前用户有权查看的部门中的离职员工
	/// </summary>
	public class DimissionEmployeeMainUI : EmployeeInfoUI
	{
		public DimissionEmployeeMainUI()
		{
			this.Text = "离职档案";
		}

		protected override bool IsIncumbency
		{
			get { return false; }
		}
	}
}
