using System.Data;
using salary.business.bi;

namespace salary.business.bo
{
	/// <summary>
	/// t_itemformat表的业务对象
	/// </summary>
	public class ItemFormatBO : DefaultItemFormatBO, ItemFormatBI
	{
	}
}
