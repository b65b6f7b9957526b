namespace eval.business.bi
{
	/// <summary>
	/// 员工的业务接口
	/// </summary>
	public interface EmployeeBI : DefaultEmployeeBI
	{
	}
}
