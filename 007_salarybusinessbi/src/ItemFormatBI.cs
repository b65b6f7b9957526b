using System.Data;

namespace salary.business.bi
{
	/// <summary>
	/// t_itemformat表的业务接口
	/// </summary>
	public interface ItemFormatBI : DefaultItemFormatBI
	{
	}
}
