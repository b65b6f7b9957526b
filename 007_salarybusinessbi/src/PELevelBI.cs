using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_pelevel表的业务接口
	/// </summary>
	public interface PELevelBI : DefaultPELevelBI
	{
	}
}
