using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_account_dept表的业务接口
	/// </summary>
	public interface Account_deptBI : DefaultAccount_deptBI
	{
	}
}
