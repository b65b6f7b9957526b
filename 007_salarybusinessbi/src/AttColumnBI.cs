using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_attcolumn表的业务接口
	/// </summary>
	public interface AttColumnBI : DefaultAttColumnBI
	{
	}
}
