using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_account表的业务接口
	/// </summary>
	public interface AccountBI : DefaultAccountBI
	{
	}
}
