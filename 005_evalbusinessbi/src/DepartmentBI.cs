namespace eval.business.bi
{
	/// <summary>
	/// 部门的业务接口
	/// </summary>
	public interface DepartmentBI : DefaultDepartmentBI
	{
	}
}
