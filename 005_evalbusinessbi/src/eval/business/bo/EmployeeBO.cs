using eval.business.bi;

namespace eval.business.bo
{
	/// <summary>
	/// EmployeeBO 的实现
	/// </summary>
	public class EmployeeBO : DefaultEmployeeBO, EmployeeBI
	{
	}
}
