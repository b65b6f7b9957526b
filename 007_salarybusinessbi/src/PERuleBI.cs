using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_perule表的业务接口
	/// </summary>
	public interface PERuleBI : DefaultPERuleBI
	{
	}
}
