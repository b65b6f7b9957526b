using eval.business.bi;

namespace eval.business.bo
{
	/// <summary>
	/// DepartmentBO 的实现
	/// </summary>
	public class DepartmentBO : DefaultDepartmentBO, DepartmentBI
	{
	}
}
