using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_attdata表的业务接口
	/// </summary>
	public interface AttDataBI : DefaultAttDataBI
	{
	}
}
